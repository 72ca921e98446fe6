/*
 * Handles the customer search page's interactions: a tap on the filter button opens a filters
 * popup, and the page hands itself to its page model whenever the binding context changes. Rows
 * that appear ask the model to load more, and on Android the list can scroll to a given item.
 * Tapping a result either returns that customer to the previous page or opens its details.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.DataProviders;
using RalvaRio.Util;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Util.PageInterfaces;
using FreshMvvm;
using RalvaRio.Core.PageComponents;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchCustomerPage : BasePage, ISearchCustomerPage
    {
        /// <summary>
        /// Built on the first filter tap and reused afterwards, so it keeps the page model it was
        /// created with even if the binding context changes later.
        /// </summary>
        CustomerFilters filtersPage;
        SearchCustomerPageModel pageModel => this.BindingContext as SearchCustomerPageModel;

        public SearchCustomerPage()
        {
            this.InitializeComponent();

            var filterTap = new TapGestureRecognizer();
            filterTap.Tapped += async (s, e) =>
            {
                // IsBusy ignores further taps while the popup is being pushed, and is cleared once
                // the awaited push returns.
                if (IsBusy)
                    return;

                IsBusy = true;

                var custom = (this.BindingContext as SearchCustomerPageModel);
                var navigationService = FreshIOC.Container.Resolve<INavigationService>();
                if (filtersPage == null)
                    filtersPage = new CustomerFilters(custom);

                await navigationService.PushPopUpPage(filtersPage);       
                IsBusy = false;
            };
            CustomerFilterButton.GestureRecognizers.Add(filterTap);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Gives the page model a reference back to this page.
            if (pageModel != null)
                pageModel.Page = this;
        }

        private void ResultsListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // Each appearing row passes its customer to LoadMore; items that are not
            // TrimmedCustomer are skipped.
            var customer = e.Item as TrimmedCustomer;
            if (customer != null)
                pageModel?.LoadMore(customer);
        }

        public void ScrollTo<T>(T scrollToCustomer) where T : class
        {
            // Only Android scrolls; on other platforms the call does nothing. The scroll is queued
            // on the main thread, places the item at the end of the view and is not animated.
            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                if (scrollToCustomer == null)
                    return;
                    
                    ResultsListView.ScrollTo(scrollToCustomer, ScrollToPosition.End, false);
                });
            }
        }

        async void Handle_Tapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (e == null || sender == null) return;

            var customer = e.Item as TrimmedCustomer;
            AppGlobalData.ClearDesklogVisit();

            // When opened from customer relationships, the page pops back and hands over the
            // tapped customer; otherwise a details page model is resolved with it and pushed. In
            // both cases the selection is cleared after navigation.
            if (pageModel?.fromCustomerRelationships ?? false)
            {
                await ServiceHelper.NavigationService.PopPage(customer, animate: true);
                ((ListView)sender).SelectedItem = null;
            }
            else
            {
                var args = new CustomerDetailsPageModel.InitArgs
                {
                    TrimmedCustomer = customer
                };

                var detailsModel = PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(args);
                await ServiceHelper.NavigationService.PushPage(detailsModel);
                ((ListView)sender).SelectedItem = null;
            }
        }
    }
}
