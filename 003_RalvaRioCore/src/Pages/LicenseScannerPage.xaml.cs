/*
 * Code-behind for the license scanner page, which gives its content row all remaining height.
 */
using Constants = RalvaRio.Util.Helpers.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    public partial class LicenseScannerPage : BasePage
    {
        public LicenseScannerPage()
		{
            InitializeComponent ();
            // Star sizing lets the content row fill the leftover grid space.
            this.ContentRowHeight = GridLength.Star; 
		}
	}
}
