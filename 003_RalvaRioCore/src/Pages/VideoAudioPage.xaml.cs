/*
 * Code-behind for a video and audio page whose constructor only loads the compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VideoAudioPage : Util.Pages.BasePage
	{
		public VideoAudioPage()
		{
			InitializeComponent();
		}
	}
}
