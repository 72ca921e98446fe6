/*
 * Code-behind for the inventory list page. A tap on the filter button opens an InventoryFilters
 * popup, and IsBusy keeps taps that arrive during the push from opening a second one. A tap on a
 * list item is routed by the page model's mode flags: it adds or removes a vehicle, inserts rich
 * text, selects an eBrochure vehicle, or opens vehicle details. Search text changes wait 150 ms
 * and then run the search bar's command.
 */
using System;

using System.Diagnostics;
using System.Threading.Tasks;

using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using RalvaRio.Util.ServiceInterfaces;

using RalvaRio.Core.PageComponents;

using Plugin.DeviceInfo;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public partial class InventoryPage : BasePage
    {
        #region Properties
        private Stopwatch stopWatch;
        /// <summary>
        /// The popup is built on the first filter tap and reused afterwards. Its state carries over
        /// between openings, and it keeps the page model that was the binding context at that first
        /// tap.
        /// </summary>
        InventoryFilters filtersPage;

        #endregion
        #region Constructor
        public InventoryPage()
        {
            InitializeComponent();

            // Add tap recognizer for filter button
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += async (s, e) =>
            {
                // A tap that arrives while a push is in progress returns here. IsBusy is only
                // cleared once the popup push has been awaited.
                if (IsBusy)
                    return;

                IsBusy = true;
                var ItemContext = (BindingContext as InventoryPageModel);
                // The navigation service is resolved from the FreshMvvm container on each tap
                // instead of being stored on the page.
                INavigationService IoC = FreshMvvm.FreshIOC.Container.Resolve<INavigationService>();

                if (filtersPage == null)
                {
                    filtersPage = new InventoryFilters(ItemContext);
                }

                await IoC.PushPopUpPage(filtersPage, true);

                IsBusy = false;
            };
            InventoryFilterButton.GestureRecognizers.Add(tapGestureRecognizer);

            // Create stopwatch
            stopWatch = new Stopwatch();
        }
        #endregion

        #region Event Handlers
        async void Handle_Tapped(object sender, ItemTappedEventArgs e)
        {
            if (e == null || sender == null)
                return;

            var viewModel = BindingContext as InventoryPageModel;
            var searchItem = e.Item as InventorySearchTrimmed;

            // The mode flags are checked in this order and the first true one wins. For example, a
            // model with both IsCustomerInventory and IsEmailEditorSearch set only updates the
            // customer's vehicle.
            if (viewModel.IsCustomerInventory)
            {
                // If coming from opportunity inventory then update its vehicle through this call to add/remove or select it.
                viewModel.AddRemoveVehicleClicked(searchItem);
            }
            else if (viewModel.IsEmailEditorSearch)
            {
                // If coming from inventory page from email editor
                viewModel.InsertRichTextClicked(searchItem);
            }
            else if (viewModel.IsEbrochureSearch)
            {
                // If coming from eBrochure inventory page from email editor
                viewModel.eBrochureVehicleSelected(searchItem);
            }
            else
            {
                // Open vehicle details page passing search you selected
                var navigationService = FreshMvvm.FreshIOC.Container.Resolve<INavigationService>();

                // Opportunity and Customer are copied only when set, so the details page gets
                // whichever context exists together with the vehicle's id, VIN and stock number.
                var navigationParams = new VehicleDetailsParameters();

                if (viewModel.Opportunity != null)
                {
                    navigationParams.Opportunity = viewModel.Opportunity;
                }
                if (viewModel.Customer != null)
                {
                    navigationParams.Customer = viewModel.Customer;
                }

                navigationParams.VehicleId = searchItem.id;
                navigationParams.VIN = searchItem.Vin;
                navigationParams.StockNumber = searchItem.StockNumber;

                await navigationService.PushPage(PageModelHelper.ResolvePageModel<VehicleDetailsPageModel, VehicleDetailsParameters>(navigationParams, true));

                // Manually deselect item.
                var lv = (ListView)sender;
                // Only the details branch clears the selection. The other three modes leave the
                // tapped row selected.
                lv.SelectedItem = null;
            }
        }

        async void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Pending calls are not cancelled. Typing three characters quickly therefore runs the
            // command three times, each about 150 ms after its own keystroke.
            await Task.Delay(150);

            if (sender == null)
                return;

            // The command runs with a null parameter, so the search text is not passed to it.
            if (((SearchBar)sender).SearchCommand != null)
                ((SearchBar)sender).SearchCommand.Execute(null);
        }
        #endregion
    }
}
