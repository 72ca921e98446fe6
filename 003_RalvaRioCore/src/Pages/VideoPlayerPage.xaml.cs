/*
 * Code-behind for a video player page whose constructor only loads the compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VideoPlayerPage : Util.Pages.BasePage
	{
		public VideoPlayerPage()
		{
			InitializeComponent();
		}
	}
}
