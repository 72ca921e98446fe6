/*
 * Code-behind for a list of sales appointments where tapping an appointment opens the customer
 * details page for its customer.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DesklogStatsNyAppointmentsPage : BasePage
    {
        public DesklogStatsNyAppointmentsPage()
        {
            InitializeComponent();
        }

        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if(e == null || sender == null) { return; }
            var item = e.Item as SalesAppointments;
            // Items that are not appointments, or that have a CustomerId of zero or less, navigate
            // nowhere, and the selection is still reset below.
            if(item != null && item.CustomerId > 0)
            {
                // Only the customer id is carried over to the details page, wrapped in a minimal
                // customer record.
                Models.TrimmedCustomer trimmedCustomer = new Models.TrimmedCustomer
                {
                    CustomerId = item.CustomerId
                };

                var initArgs = new CustomerDetailsPageModel.InitArgs
                {
                    TrimmedCustomer = trimmedCustomer,
                };
                // Because this is awaited, the tapped row stays selected until the details page
                // has been pushed.
                await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs, true), null);
            }
            ((ListView)sender).SelectedItem = null;
        }
    }
}
