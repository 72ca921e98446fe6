/*
 * Code-behind for the manager dashboard page; it only loads its XAML-defined content.
 */
using Constants = RalvaRio.Util.Helpers.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    public partial class ManagerDashboardPage : BasePage
    {
        public ManagerDashboardPage()
		{
            InitializeComponent ();
		}

	}
}
