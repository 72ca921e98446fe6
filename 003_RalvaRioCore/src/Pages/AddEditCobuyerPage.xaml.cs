using RalvaRio.Controls;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The page of AddEditCobuyerPageModel: a co-buyer found by search, scanned or typed in, with
    /// its relationship to the current customer, address, phones and emails, saved.
    /// </summary>
    public partial class AddEditCobuyerPage : BasePage
    {
        public AddEditCobuyerPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Switching a phone or email on as primary runs the switch's command, which switches the
        /// customer's other ones off.
        /// </summary>
        private void Handle_PrimaryToggled(object sender, ToggledEventArgs e)
        {
            var primarySwitch = (ExtendedSwitch)sender;
            if (e.Value)
                primarySwitch.Command?.Execute(primarySwitch.CommandParameter);
        }
    }
}
