/*
 * Turns a tap on a desk log entry into navigation to the customer details page. It passes that
 * page a customer built from nothing but the entry's customer ID.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    public partial class DeskLogEntryPage : RalvaRio.Util.Pages.BasePage
    {
        public DeskLogEntryPage()
        {
            InitializeComponent();
        }

        async void Handle_Tapped(object sender, ItemTappedEventArgs e)
        {
			if (e == null || sender == null) return;
            var Entries = e.Item as RalvaRio.Core.Models.DesklogEntry;

			// Only the id is set, so every other customer field keeps its default value.
			var customer = new ALNOVIACustomer
			{
				id = Entries.CustomerID
			};
            var initArgs = new CustomerDetailsPageModel.InitArgs
            {
                Customer = customer
            };

            // The customer details page model is resolved with the init arguments first, and the
            // result is then pushed through the navigation service.
            await ServiceHelper.NavigationService.PushPage(
                PageModelHelper.ResolvePageModel<CustomerDetailsPageModel,
                        CustomerDetailsPageModel.InitArgs>(initArgs));
        }
    }
}
