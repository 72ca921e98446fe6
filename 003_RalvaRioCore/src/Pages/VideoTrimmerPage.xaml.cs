/*
 * Code-behind for a video trimmer page whose constructor only loads the compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VideoTrimmerPage : Util.Pages.BasePage
	{
		public VideoTrimmerPage()
		{
			InitializeComponent();
		}
	}
}
