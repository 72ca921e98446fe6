/*
 * Tints the native track and thumb of a Forms Switch: the theme's dark accent colour when checked,
 * and gray when not. The colour is set when the control is created and again on every Toggled
 * event, and Dispose removes that handler.
 */
using Android.Content;
using Android.Graphics;
using RalvaRio.Controls;
using RalvaRio.Controls.Android.CustomRenderers;
using RalvaRio.Util.Helpers;
using R = Android.Resource;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Switch), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedSwitchRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedSwitchRenderer : global::Xamarin.Forms.Platform.Android.SwitchRenderer
    {
        protected override void Dispose(bool disposing)
        {
            if (this.Element != null)
            {
                // Unsubscribing drops the element's reference to this renderer's handler before
                // the renderer is disposed.
                this.Element.Toggled -= this.Switch_Toggled;
            }
            base.Dispose(disposing);
        }

        public ExtendedSwitchRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.Switch> e)
        {
            base.OnElementChanged(e);

            if (this.Control != null)
            {
                this.SetColor();

                // Removing the handler before adding it keeps exactly one subscription when
                // OnElementChanged runs again for the same element.
                this.Element.Toggled -= this.Switch_Toggled;
                this.Element.Toggled += this.Switch_Toggled;
            }
        }

        private void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            this.SetColor();
        }

        private void SetColor()
        {
            var color = Control.Checked ? ServiceHelper.AppService.Theme.DarkAccentColor.ToAndroid() : global::Xamarin.Forms.Color.Gray.ToAndroid();
            var mode = global::Android.Graphics.PorterDuff.Mode.SrcAtop;

            // SrcAtop with the same colour on both drawables gives the track and the thumb one
            // tint.
            this.Control.TrackDrawable.SetColorFilter(new PorterDuffColorFilter(color, mode));
            this.Control.ThumbDrawable.SetColorFilter(new PorterDuffColorFilter(color, mode));
        }
    }
}
