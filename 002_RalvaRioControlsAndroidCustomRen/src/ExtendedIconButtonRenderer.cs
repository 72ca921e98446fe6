/*
 * Adds background-colour handling to the Iconize icon button renderer. The colour is applied once
 * after the base renderer builds the control, and again whenever BackgroundColor changes on the
 * element; both paths go through SetBackground.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;
using RalvaRio.Controls.Android.CustomRenderers;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using R = Android.Resource;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Plugin.Iconize.IconButton), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedIconButtonRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    /// <summary>
    /// Icon button that replaces the native background with its background colour whenever a non-default
    /// background colour is set.
    /// </summary>
    public class ExtendedIconButtonRenderer : Plugin.Iconize.IconButtonRenderer
    {
        Context context;

        public ExtendedIconButtonRenderer(Context context) : base(context)
        {
            this.context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);
            this.SetBackground();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
            {
                this.SetBackground();
            }
        }

        void SetBackground()
        {
            // For Color.Default the native call is skipped, so the control keeps its current
            // background.
            if (this.Element.BackgroundColor != global::Xamarin.Forms.Color.Default)
            {
                Control.SetBackgroundColor(this.Element.BackgroundColor.ToAndroid());
            }
        }
    }
}
