/*
 * Colours the active part of the range slider with the app theme's dark accent colour. This
 * happens once per element change, and only when both the element and the native control exist.
 */
using Android.Content;
using RalvaRio.Util.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.RangeSlider.Forms;
using R = Android.Resource;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.RangeSlider.Forms.RangeSlider), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedRangeSliderRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedRangeSliderRenderer : RangeSliderRenderer
    {
        protected override void OnElementChanged(global::Xamarin.Forms.Platform.Android.ElementChangedEventArgs<RangeSlider> e)
        {
            base.OnElementChanged(e);

            if((this.Element == null) || (this.Control == null))
            {
                return;
            }

            this.Control.ActiveColor = ServiceHelper.AppService.Theme.DarkAccentColor.ToAndroid();

        }
    }
}
