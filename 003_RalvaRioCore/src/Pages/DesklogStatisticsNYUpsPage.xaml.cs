/*
 * Code-behind for a list page where tapping a row opens the customer details page for that row's
 * person.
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
    public partial class DesklogStatisticsNYUpsPage : BasePage
    {
        public DesklogStatisticsNYUpsPage()
        {
            InitializeComponent();
        }
   
        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if(e == null || sender == null) { return; }
            var item = e.Item as DesklogStatisticsNYDetail;
            // Items of another type, or rows whose PersonId is zero or negative, open nothing, but
            // the selection is still cleared afterward.
            if(item != null && item.PersonId > 0)
            {
                // PersonId becomes the CustomerId of a minimal customer record, which is all the
                // details page model receives.
                Models.TrimmedCustomer trimmedCustomer = new Models.TrimmedCustomer
                {
                    CustomerId = item.PersonId
                };

                var initArgs = new CustomerDetailsPageModel.InitArgs
                {
                    TrimmedCustomer = trimmedCustomer,
                };
                // The push is awaited, so the list selection is cleared only after it completes.
                await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs, true), null);
            }
            ((ListView)sender).SelectedItem = null;
        }
    }
}
