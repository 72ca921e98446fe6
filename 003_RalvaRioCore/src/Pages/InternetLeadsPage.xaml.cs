/*
 * Code-behind for a page listing desklog entries. Tapping an entry opens customer details for that
 * entry's customer through the shared navigation service.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages {
    public partial class InternetLeadsPage : BasePage {
        public InternetLeadsPage () {
            InitializeComponent ();
        }

        async void Lead_Tapped(object sender, ItemTappedEventArgs e) {
            if ((e == null) || (sender == null)) { return;}

            var selectedEntry = e.Item as DesklogEntry;
            // Only the entry's customer ID goes into the new customer object, which reaches the
            // details page model through its InitArgs.
            ALNOVIACustomer selectedCustomer = new ALNOVIACustomer { id = selectedEntry.CustomerID };
            var initArgs = new CustomerDetailsPageModel.InitArgs () { Customer = selectedCustomer };

            // Resolves the details page model with these args, then awaits pushing the resulting
            // page.
            await ServiceHelper.NavigationService.PushPage(
                PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs, true));
        }
    }
}
