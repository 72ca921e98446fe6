/*
 * Renders the ExtendedPicker on Android through the AppCompat picker. It removes the native
 * background and applies the theme font, a text colour that turns gray while disabled, and an
 * optional size in sp. When the element's HasIcon is set, it also draws a glyph from the
 * MaterialIcons-Regular.ttf asset at the right edge. SetFont runs on attach and whenever FontSize
 * or IsEnabled changes. The glyph is regenerated on each size change at a fixed 32 dp width and
 * the view's full height.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using AND = Android.Widget;
using AGraphics = Android.Graphics;
using View = Android.Views.View;
using Xamarin.Forms.Platform.Android.AppCompat;
using Xamarin.Forms.Platform.Android;
using PickerRenderer = Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer;
using Xamarin.Forms;
using RalvaRio.Util.Models.Logging;
using static RalvaRio.Util.Helpers.ServiceHelper;
using RalvaRio.Util.Helpers;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.ExtendedPicker), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedPickerRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedPickerRenderer : PickerRenderer  
    {
        /// <summary>
        /// Drawn as text in the icon font, so it has to be a code point present in
        /// MaterialIcons-Regular.ttf.
        /// </summary>
        private const string DROPDOWNARROW_ICON = "\uE5C5";

        public ExtendedPickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            Control.Background = null;

            var view = e.NewElement as ExtendedPicker;
            // The cast yields null for a detach or for a plain Picker, and styling is then
            // skipped.
            if (view != null)
            {
                SetFont(view);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            var view = sender as ExtendedPicker;
            if(view != null)
            {
                if(e.PropertyName == ExtendedPicker.FontSizeProperty.PropertyName)
                {
                    SetFont(view);
                }
                if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
                {
                    SetFont(view);
                }
            }
        }

        private void SetFont(ExtendedPicker view)
        {
            try
            {
                // Returns early when called before the native control exists or without an
                // element, leaving the control unstyled.
                if (Control == null || view == null)
                {
                    return;
                }

                //Set the Font
                Control.SetTypeface(Typeface.CreateFromAsset(base.Context.Assets, ServiceHelper.AppService.Theme.FontFamilyAsset), TypefaceStyle.Normal);

                // The theme's dark text colour is set first and then overridden with gray for a
                // disabled picker, so re-running this after an IsEnabled change switches between
                // the two.
                Control.SetTextColor(ServiceHelper.AppService.Theme.DarkTextColor.ToAndroid());

                if (!view.IsEnabled)
                {
                    Control.SetTextColor(Xamarin.Forms.Color.Gray.ToAndroid());
                }

                // A FontSize of zero or less keeps the control's current text size; positive
                // values are taken as scaled pixels, so 14 becomes 14 sp.
                if (view.FontSize > 0)
                {
                    Control.SetTextSize(global::Android.Util.ComplexUnitType.Sp, (float)view.FontSize);
                }
            }
            catch (System.Exception ex)
            {
                // Font or colour failures are logged rather than thrown, so a bad theme asset
                // leaves the picker usable with its previous styling.
                ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(
                    ex,
                    ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(SetFont)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the font on the picker control")));
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            // 32 dp is converted to device pixels and used as the bitmap width, for example 64 at
            // a density of 2, while the height is the new view height.
            int iconSize = (int)Context.ToPixels(32);
            AddIcon(iconSize, h);
            base.OnSizeChanged(w, h, oldw, oldh);
       
    }

        private void AddIcon(int width, int height)
        {
            // Without HasIcon the right compound drawable is left untouched, so no glyph is added.
            if (!(Element as ExtendedPicker).HasIcon)
            {
                return;
            }

            var icon = CreateTextDrawable( width, height, DROPDOWNARROW_ICON);

            // The bitmap's own size becomes the drawable bounds in the right-hand slot, replacing
            // any right drawable set earlier.
            Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, icon, null /* non-dynamic for now */);
        }

        private Drawable CreateTextDrawable(int width, int height, string character)
        {
            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            var paint = new Paint();
            paint.SetStyle(Paint.Style.Fill);
            paint.Color = Xamarin.Forms.Color.Black.ToAndroid(); // FOOKIN MATERIAL ICONS ARE BLACK BY DEFAULT!!... :|
            // The text size equals the whole bitmap height, so the glyph scales with the field; a
            // 48-pixel-tall field gets 48-pixel text.
            paint.TextSize = (float)height;
            paint.SetTypeface(Typeface.CreateFromAsset(global::Android.App.Application.Context.Assets, "MaterialIcons-Regular.ttf"));

            var canvas = new Canvas(bitmap);
            // Subtracting half of descent plus (negative) ascent from the vertical centre centres
            // the glyph; with height 48, ascent -40 and descent 10, the baseline is 24 - (-30 / 2)
            // = 39.
            canvas.DrawText(character, 0, (bitmap.Height / 2) - ((paint.Descent() + paint.Ascent()) / 2), paint);

            return new BitmapDrawable(this.Resources, bitmap);
        }
    }
}
