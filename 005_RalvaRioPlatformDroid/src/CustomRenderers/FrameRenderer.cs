/*
 * Replaces the Android renderer for every Xamarin.Forms Frame in the app so that each frame gets a
 * drawn outline. Draw lets the base renderer paint first and then strokes a rounded rectangle over
 * the whole canvas in the element's BorderColor. The corner radius is given in device-independent
 * units, and the stored context converts it to pixels. Any exception during drawing is logged and
 * not rethrown.
 */
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Frame), typeof(RalvaRio.Platform.Droid.CustomRenderers.FrameRenderer))]

namespace RalvaRio.Platform.Droid.CustomRenderers
{
    using System;
    using Android.Content;
    using Android.Graphics;
    using AndroidX.Core.Content;
    using RalvaRio.Core.Pages;
    using RalvaRio.Platform.Droid.CustomRenderers;
    using RalvaRio.Util.Helpers;
    using static RalvaRio.Util.Helpers.ServiceHelper;
    using RalvaRio.Util.Models.Logging;
    using Xamarin.Forms.Platform.Android;

    /// <summary>
    /// Custom frame renderer.
    /// </summary>
    public class FrameRenderer : Xamarin.Forms.Platform.Android.FrameRenderer
    {
        #region Property Variables

        /// <summary>
        /// The context.
        /// </summary>
        private Context context;
        #endregion

        #region Setup/Teardown
        /// <summary>
        /// Initializes a new instance of the <see cref="FrameRenderer"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public FrameRenderer(Context context)
            : base(context)
        {
            // Kept for the unit-to-pixel conversion in DrawOutline.
            this.context = context;
        }
        #endregion

        #region Control

        /// <summary>
        /// Occurs when element is changed.
        /// </summary>
        /// <param name="e">Element.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Frame> e)
        {
            // Adds nothing to the base behaviour.
            base.OnElementChanged(e);
        }

        /// <summary>
        /// Draw.
        /// </summary>
        /// <param name="canvas">Canvas.</param>
        public override void Draw(Canvas canvas)
        {
            try
            {
                base.Draw(canvas);
                // Drawn after the base so the outline sits on top of the frame's content. The
                // radius of 4 is converted to pixels later.
                this.DrawOutline(canvas, canvas.Width, canvas.Height, 4);
            }
            catch (Exception exc)
            {
                // A failure while drawing is logged and not rethrown, so the draw pass carries on.
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(
                    exc,
                    ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.Draw))));
            }
        }

        /// <summary>
        /// Draws the outline.
        /// </summary>
        /// <param name="canvas">Canvas.</param>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        /// <param name="cornerRadius">Corner radius.</param>
        private void DrawOutline(Canvas canvas, int width, int height, float cornerRadius)
        {
            // Anti-aliasing smooths the curved corners.
            var paint = new Paint { AntiAlias = true };

            using (paint)
            {
                using (var path = new Path())
                {
                    using (var direction = Android.Graphics.Path.Direction.Cw)
                    {
                        using (var style = Paint.Style.Stroke)
                        {
                            using (var rect = new RectF(0, 0, width, height))
                            {
                                // Example: at density 2.0 a radius of 4 becomes 8 px on both axes.
                                var radiusX = this.context.ToPixels(cornerRadius);
                                var radiusY = this.context.ToPixels(cornerRadius);
                                path.AddRoundRect(rect, radiusX, radiusY, direction);

                                // The width is in raw pixels and is not converted. A stroke is
                                // centred on the path, so along the canvas edges about half of it
                                // falls outside the canvas.
                                paint.StrokeWidth = 2;
                                paint.SetStyle(style);

                                // With no element attached, the path is built but nothing is
                                // drawn.
                                if (this.Element != null)
                                {
                                    paint.Color = this.Element.BorderColor.ToAndroid();
                                    canvas.DrawPath(path, paint);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
