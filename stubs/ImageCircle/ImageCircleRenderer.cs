// Stand-in for ImageCircle.Forms.Plugin.Droid.ImageCircleRenderer: its Init, which keeps the renderer's assembly
// in the app (the linker's concern on a device); there is nothing else to set up here.
namespace ImageCircle.Forms.Plugin.Droid
{
	public class ImageCircleRenderer : Xamarin.Forms.Platform.Android.ImageRenderer
	{
		public ImageCircleRenderer(Android.Content.Context context) : base(context) { }

		public static void Init() { }
	}
}
