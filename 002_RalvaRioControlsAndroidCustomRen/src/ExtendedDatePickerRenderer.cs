/*
 * Renders the ExtendedDatePicker on Android as a native date field with no background, centred
 * text, the theme font and the element's text colour, plus a glyph from the
 * MaterialIcons-Regular.ttf asset on its right edge. The font is applied when the element is
 * attached and again on each TextColor change. The glyph bitmap is rebuilt on every size change
 * because its height follows the view's height.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.ServiceHelper;
using RalvaRio.Util.Models.Logging;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AND = Android.Widget;
using AGraphics = Android.Graphics; 

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.ExtendedDatePicker), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedDatePickerRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedDatePickerRenderer : DatePickerRenderer  
    {
        /// <summary>
        /// Drawn as text in the icon font, so it has to be a code point that exists in
        /// MaterialIcons-Regular.ttf.
        /// </summary>
        private const string CALENDAR_ICON = "\uE614";

        public ExtendedDatePickerRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);
            var entry = e.NewElement as ExtendedDatePicker;

            // Clearing the native background removes the default Android field styling, so only
            // the text and the glyph show.
            Control.Background = null;
            Control.Gravity = GravityFlags.Center;

            // The cast yields null when NewElement is null or is a plain DatePicker, and in both
            // cases font and border styling are skipped.
            if (entry != null)
            {
                SetFont(entry);

                SetBorder(entry);
            }

            var ee = Control.HorizontalFadingEdgeLength;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            var view = sender as ExtendedDatePicker;
            if(view != null)
            {
                if (e.PropertyName == ExtendedDatePicker.HasBorderProperty.PropertyName)
                {
                    SetBorder(view);
                }

                if (e.PropertyName == DatePicker.TextColorProperty.PropertyName)
                {
                    SetFont(view);
                }
            }

          
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // Base runs first so the control has its new size, and the glyph is then redrawn from
            // the new height h.
            AddIcon(w, h);
        }

        private void AddIcon(int width, int height)
        {
            var icon = CreateTextDrawable( width, height, CALENDAR_ICON);

            // The glyph goes in the right-hand compound slot with the bitmap's own size as bounds,
            // replacing any right drawable set earlier.
            Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, icon, null /* non-dynamic for now */);
        }

        private Drawable CreateTextDrawable( int width, int height, string character)
        {
            // The bitmap is 120 pixels wide on phones and 60 elsewhere, while its height matches
            // the view; for example, a 90-pixel-tall phone field gets a 120 x 90 bitmap.
            int iconSize = Device.Idiom == TargetIdiom.Phone ? 120 : 60;
            var bitmap = Bitmap.CreateBitmap(iconSize, height, Bitmap.Config.Argb8888);
            var paint = new Paint();
            paint.SetStyle(Paint.Style.Fill);
            paint.Color = Xamarin.Forms.Color.Black.ToAndroid(); // FOOKIN MATERIAL ICONS ARE BLACK BY DEFAULT!!... :|
            // height / 2 is integer division before the cast, so a height of 75 gives a text size
            // of 37, not 37.5.
            paint.TextSize = (float)(height / 2);
            paint.SetTypeface(Typeface.CreateFromAsset(global::Android.App.Application.Context.Assets, "MaterialIcons-Regular.ttf"));

            var canvas = new Canvas(bitmap);
            // Ascent is negative and descent positive, so subtracting their half-sum from the
            // vertical centre centres the glyph; with height 90, ascent -30 and descent 8, the
            // baseline is 45 - (-22 / 2) = 56.
            canvas.DrawText(character, 0, (bitmap.Height / 2) - ((paint.Descent() + paint.Ascent()) / 2), paint);

            return new BitmapDrawable(this.Resources, bitmap);
        }


        private void SetFont(ExtendedDatePicker view)
        {
            // A failure loading the theme font asset or setting the colour is logged instead of
            // thrown, and the control keeps whatever typeface and colour it already had.
            try
            {
                (Control as AND.TextView).SetTypeface(Typeface.CreateFromAsset(base.Context.Assets, ServiceHelper.AppService.Theme.FontFamilyAsset), TypefaceStyle.Normal);
                (Control as AND.TextView).SetTextColor(view.TextColor.ToAndroid());
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(
                    ex,
                    ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(SetFont)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the font on the date picker control")));
            }
        }


        private void SetBorder(ExtendedDatePicker view)
        {
            _ = view.HasBorder;
        }
    }
}
