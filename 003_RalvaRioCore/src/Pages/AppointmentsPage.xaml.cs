using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    public partial class AppointmentsPage : BasePage
    {
        public AppointmentsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens customer details for a tapped SalesAppointment row, as the dashboard's
        /// appointments page does. Rows without a positive CustomerId do not navigate, and the
        /// selection is cleared either way.
        /// </summary>
        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if(e == null || sender == null) { return; }
            var item = e.Item as SalesAppointment;
            if(item != null && item.CustomerId > 0)
            {
                var initArgs = new CustomerDetailsPageModel.InitArgs
                {
                    TrimmedCustomer = new TrimmedCustomer { CustomerId = item.CustomerId },
                };
                await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs, true), null);
            }
            ((ListView)sender).SelectedItem = null;
        }
    }
}
