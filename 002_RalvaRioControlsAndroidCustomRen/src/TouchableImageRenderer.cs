/*
 * Turns presses on a TouchableImage into a touch point that is stored on the element, passed to
 * its TouchCommand when that command can run, and reported through HandleOnTouched. Only the Down
 * action is acted on.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.TouchableImage), typeof(RalvaRio.Controls.Android.CustomRenderers.TouchableImageRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class TouchableImageRenderer : ImageRenderer
    {
        private Context context;

        public TouchableImageRenderer(Context context) : base(context)
        {
            this.context = context;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            base.OnTouchEvent(e);

            if (e.Action == MotionEventActions.Down)
            {
                // Coordinates are divided by the display density, so x = 300 at density 2.0
                // becomes 150, and are paired with the image's own width and height in the
                // Rectangle.
                float x = DpToPixels(context, e.GetX());
                float y = DpToPixels(context, e.GetY());

                var image = (TouchableImage)Element;
                var touchPoint = new Rectangle(x, y, image.Width, image.Height);
                image.TouchPoint = touchPoint;

                if (image.TouchCommand != null && image.TouchCommand.CanExecute(null))
                {
                    image.TouchCommand.Execute(touchPoint);
                }

                image.HandleOnTouched(touchPoint);
            }

            // Returning true for every event, Down included, keeps Android sending the rest of
            // each gesture to this view.
            return true;
        }

        public static float DpToPixels(Context context, float valueInDp)
        {
            float value = valueInDp / context.Resources.DisplayMetrics.Density;
            return value;
        }
    }
}
