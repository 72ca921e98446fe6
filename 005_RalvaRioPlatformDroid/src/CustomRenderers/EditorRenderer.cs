[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Editor), typeof(RalvaRio.Platform.Droid.CustomRenderers.EditorRenderer))]

namespace RalvaRio.Platform.Droid.CustomRenderers
{
    using Android.Content;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using static RalvaRio.Util.Helpers.ServiceHelper;
    using RalvaRio.Util.Models.Logging;
    using Xamarin.Forms.Platform.Android;

    /// <summary>
    /// Custom editor renderer.
    /// </summary>
    public class EditorRenderer : Xamarin.Forms.Platform.Android.EditorRenderer
    {
        #region Properties

        /// <summary>
        /// Occurs when element is changed.
        /// </summary>
        /// <param name="e">Element.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Editor> e)
        {
            base.OnElementChanged(e);

            if (this.Control != null)
            {
                // Clearing the background removes the native underline and padding drawable, so
                // the editor takes the look of its Forms container.
                this.Control.Background = null;
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorRenderer"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public EditorRenderer(Context context)
            : base(context)
        {
        }
    }
}
