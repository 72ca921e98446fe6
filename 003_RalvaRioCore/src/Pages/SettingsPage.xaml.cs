using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The page of the SettingsPageModel.
    /// </summary>
    public partial class SettingsPage : BasePage
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The all-notifications switch hands its new state to the page model's command.
        /// </summary>
        private void Handle_IncludeAllToggled(object sender, ToggledEventArgs e)
        {
            (BindingContext as SettingsPageModel)?.ToggleAllNotificationsCommand?.Execute(null);
        }
    }
}
