// Stand-in for Plugin.Iconize's Android IconButtonRenderer: the button renderer that draws an IconButton's icon.
using Android.Content;

namespace Plugin.Iconize
{
	public class IconButtonRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer
	{
		public IconButtonRenderer(Context context) : base(context) { }
	}
}
