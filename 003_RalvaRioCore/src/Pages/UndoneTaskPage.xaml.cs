/*
 * Code-behind for a page that lists task items. Tapping a TodayTask with a positive customer id
 * opens the customer details page for that customer. The list's selection is then cleared once
 * navigation finishes.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UndoneTaskPage : BasePage
    {
        public UndoneTaskPage()
        {
            InitializeComponent();
        }

        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (e == null || sender == null)
            {
                return;
            }

            TodayTask todaytask = e.Item as TodayTask;

            if (todaytask != null)
            {
                // Ids of zero or below open nothing, but the selection is still cleared below.
                if(todaytask.CustomerId > 0) {
                    // Only the id is set, so this is all the details page model receives about the
                    // customer here.
                    var c = new TrimmedCustomer() { CustomerId = todaytask.CustomerId };
                    var param = new CustomerDetailsPageModel.InitArgs() {TrimmedCustomer = c};
                    await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(param, true));
                }
            }


            ((ListView)sender).SelectedItem = null;
        }
    }
}
