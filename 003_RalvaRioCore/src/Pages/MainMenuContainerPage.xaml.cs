/*
 * A master-detail page that hosts the main menu with the navigation bar hidden.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public partial class MainMenuContainerPage : MasterDetailPage
    {
        #region Constructor
        public MainMenuContainerPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
        #endregion
    }
}
