/*
 * Extends the CollectionView renderer with optional drag-and-drop reordering on the native
 * RecyclerView. When the element is an ExtendedCollectionView with DragDropEnabled set at element
 * change, an ItemTouchHelper driven by an ItemMoveCallback is attached to the RecyclerView, and
 * the callback receives this renderer. UpdateSpacing exposes the base class's protected
 * item-spacing update to code that holds the renderer.
 */
using Android.Content;
using Android.Graphics.Drawables;
using AndroidX.RecyclerView.Widget;
using AView = Android.Views.View;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using R = Android.Resource;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.ExtendedCollectionView), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedCollectionViewRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedCollectionViewRenderer : CollectionViewRenderer
    {
        // ////////////////////////////////////////////
        // Private Variables
        // ////////////////////////////////////////////

        ItemTouchHelper touchHelper;

        // ////////////////////////////////////////////
        // Constructor
        // ////////////////////////////////////////////
        
        public ExtendedCollectionViewRenderer(Context context) : base(context)
        {
        }

        // ////////////////////////////////////////////
        // Private Properties
        // ////////////////////////////////////////////

        private ExtendedCollectionView extendedCollectionView => this.Element as ExtendedCollectionView;

        /// <summary>
        /// Both casts yield null when the type differs, and isLoaded then stops the setup.
        /// </summary>
        private RecyclerView nativeView => this.View as RecyclerView;

        private bool isLoaded => extendedCollectionView != null && nativeView != null;

        // ////////////////////////////////////////////
        // Overrides
        // ////////////////////////////////////////////

        protected override void OnElementChanged(ElementChangedEventArgs<ItemsView> elementChangedEvent)
        {
            base.OnElementChanged(elementChangedEvent);

            if (!this.isLoaded)
            {
                return;
            }

            if (this.extendedCollectionView.DragDropEnabled)
            {
                ItemTouchHelper.Callback callback = new ItemMoveCallback(this);
                this.touchHelper = new ItemTouchHelper(callback);
                // Attaching binds the helper's gesture handling to this RecyclerView.
                // DragDropEnabled is read only here, at element change.
                this.touchHelper.AttachToRecyclerView(this.nativeView);
            }
        }

        public void UpdateSpacing()
        {
            this.UpdateItemSpacing();
        }
    }
}
