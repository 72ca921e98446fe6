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
    public partial class DesklogStatsNySoldPage : BasePage
    {
        public DesklogStatsNySoldPage()
        {
            InitializeComponent();
        }

        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if(e == null || sender == null) { return; }
            var item = e.Item as DesklogStatisticsNYDetail;
            // Non-matching items, or rows with PersonId of zero or below, open nothing, but the
            // selection is still cleared afterward.
            if(item != null && item.PersonId > 0)
            {
                // PersonId is used as the customer id for a minimal customer record handed to the
                // details page model.
                Models.TrimmedCustomer trimmedCustomer = new Models.TrimmedCustomer
                {
                    CustomerId = item.PersonId
                };

                var initArgs = new CustomerDetailsPageModel.InitArgs
                {
                    TrimmedCustomer = trimmedCustomer,
                };
                // The selection is reset only once this awaited push has completed.
                await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs, true), null);
            }
            ((ListView)sender).SelectedItem = null;
        }
    }
}
