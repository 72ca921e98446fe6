/*
 * Code-behind for a list of tasks where tapping one opens the customer details page for the task's
 * customer.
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
    public partial class DesklogStatsNyOverduePage : BasePage
    {
        public DesklogStatsNyOverduePage()
        {
            InitializeComponent();
        }
        
        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if(e == null || sender == null) { return; }
            var item = e.Item as TodayTask;
            // Items that are not tasks, or that have a non-positive CustomerId, skip navigation,
            // and the selection is still cleared after this block.
            if(item != null && item.CustomerId > 0)
            {
                // The details page gets just a customer record holding this id; no other task data
                // is passed.
                Models.TrimmedCustomer trimmedCustomer = new Models.TrimmedCustomer
                {
                    CustomerId = item.CustomerId
                };

                var initArgs = new CustomerDetailsPageModel.InitArgs
                {
                    TrimmedCustomer = trimmedCustomer,
                };
                // Awaiting the push delays clearing the selection until the navigation call
                // completes.
                await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs, true), null);
            }
            ((ListView)sender).SelectedItem = null;
        }
    }
}
