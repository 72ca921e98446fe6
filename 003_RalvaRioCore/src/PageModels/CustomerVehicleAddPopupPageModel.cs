/*
 * A popup that searches inventory by stock number or VIN and attaches the chosen vehicle to an
 * opportunity. The constructor sets up the endpoints and commands and starts LoadInventory, which
 * fills OriginalInventory; SearchForVehicle then filters that list into MatchedInventory. Choosing
 * a vehicle either posts it as a new primary sought vehicle or, if the opportunity already holds
 * that stock number, makes the existing one primary. The popup then closes and passes the customer
 * back. NoResults and ResultsShow are derived from SearchPerformed and the match count, which is
 * why the SearchPerformed setter raises change notices for them.
 */
using System;
using System.Collections.Generic;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Models;
using System.Windows.Input;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Core.Models;
using System.Threading.Tasks;
using System.Linq;
using RalvaRio.Core.Models.Logging;

namespace RalvaRio.Core.PageModels
{
	public class CustomerVehicleAddPopupPageModel : BasePageModel
    {
        IEndpointService<InventorySearchTrimmed> inventoryEndpoint;
        IEndpointService<SoughtVehicle> virtualLotEndpoint;

        /// <summary>
        /// Null until LoadInventory gets a good response; searches made before then leave the
        /// matches unchanged.
        /// </summary>
        List<InventorySearchTrimmed> OriginalInventory;

        ICommand cancelClickedCommand;

        public SmartCollection<InventorySearchTrimmed> MatchedInventory { get; } 
        /// <summary>
        /// A plain field, so changes to it send no change notice.
        /// </summary>
        public bool LoadingCars;
        public bool IsCustomerInventory { get; } = false;

        public ICommand ScanVinClickedCommand { get; }

        public ICommand CancelClickedCommand
        {
            get
            {
                return cancelClickedCommand;
            }
            set
            {
                cancelClickedCommand = value;
                this.RaisePropertyChanged(() => CancelClickedCommand);
            }
        }

        string searchString;
        public string SearchString
        {
            get
            {
                // Never returns null; an unset value reads as an empty string.
                return searchString ?? "";
            }
            set
            {
                searchString = value;
                RaisePropertyChanged(nameof(SearchString));
            }
        }

        bool searchPerformed;
        public bool SearchPerformed
        {
            get
            {
                return searchPerformed;
            }
            set
            {
                searchPerformed = value;
                RaisePropertyChanged(nameof(SearchPerformed));
                RaisePropertyChanged(nameof(NoResults));
                RaisePropertyChanged(nameof(ResultsShow));
            }
        }

        Opportunity Opportunity;
        Core.Models.ALNOVIACustomer Customer;

        bool showScreen;
        public bool ShowScreen
        {
            get
            {
                return showScreen;
            }
            set
            {
                showScreen = value;
                RaisePropertyChanged(nameof(ShowScreen));
            }
        }

        public bool NoResults
        {
            get
            {
                // Before any search this is false; after a search with 0 matches it is true, and
                // with 2 matches it is false.
                if (SearchPerformed == false)
                    return false;
                if (MatchedInventory != null && MatchedInventory.Count > 0)
                    return false;
                return true;
            }
        }

        public bool ResultsShow
        {
            get
            {
                return !NoResults;
            }

        }

        public string TitleText
        {
            get
            {
                // The title changes when the user has the "Heavy_Equipment" product.
                if (Rules.UserRules.HasProduct("Heavy_Equipment"))
                {
                    return "Unit Search";
                }
                return "Inventory Search";
            }
        }

        /// <summary>
        /// The SearchString argument is only stored, and no search runs here.
        /// </summary>
        public CustomerVehicleAddPopupPageModel(Core.Models.ALNOVIACustomer Customer = null, Opportunity Opportunity = null, string SearchString = "") : base("Unknown Page", false)
        {
            ShowScreen = true;
            inventoryEndpoint = ClientService.AppEndpoint<InventorySearchTrimmed>("Inventory");
            virtualLotEndpoint = ClientService.AppEndpoint<SoughtVehicle>("VirtualLot");
            this.CancelClickedCommand = new ExtendedCommand(CancelButtonClicked);
            this.ScanVinClickedCommand = new ExtendedCommand(ScanVinClicked);
            this.MatchedInventory = new SmartCollection<InventorySearchTrimmed>();
            this.IsCustomerInventory = false;
            this.Customer = Customer;
            this.Opportunity = Opportunity;
            this.SearchString = SearchString;
            // Not awaited, so the constructor returns before the inventory arrives.
            LoadInventory();
        }

        private async Task LoadInventory()
        {
            this.LoadingCars = true;
            DefaultResponse<InventorySearchTrimmed> result = await inventoryEndpoint.GetAsync();
            // A failed, null or empty response leaves OriginalInventory as it was.
            if (result != null && !result.RequestFailed && result.Results != null)
            {
                this.OriginalInventory = result.Results.ToList();
            }
            this.LoadingCars = false;
        }

        public async void AddVehicleToTradeClicked(InventorySearchTrimmed selectedVehicle)
        {
            await AddRemoveVehicleClicked(selectedVehicle);
            // Closes the popup and passes the customer back as reverseInit.
            await this.NavigationService.PopPopupPage(reverseInit: Customer);
        }

        async void CancelButtonClicked()
        {
            await NavigationService.PopPopupPage();
        }

        public void SearchForVehicle(string search)
        {
            // With a null search or no inventory loaded, the matches stay as they were but
            // SearchPerformed is still set. Matching is a substring test that ignores case, so
            // "ab1" matches stock number "XAB12".
            if(search != null && this.OriginalInventory != null)
            {
                this.MatchedInventory.Reset(this.OriginalInventory.Where(x => x.StockNumber.ToUpper().Contains(search.ToUpper()) || x.Vin.ToUpper().Contains(search.ToUpper())));
            }
            this.SearchPerformed = true;
        }
        
        public async Task AddRemoveVehicleClicked(InventorySearchTrimmed vehicle)
        {
            try
            {
                // Without an opportunity nothing is saved.
                if (Opportunity != null)
                {
                    IsLoadingData = true;
                    // Vehicles are matched by stock number.
                    SoughtVehicle existVehicle = Opportunity.SoughtVehicles.FirstOrDefault(x => x.StockNumber == vehicle.StockNumber);
                    if (existVehicle == null)
                    {
                        SoughtVehicle svVehicle = vehicle.ConvertToSoughtVehicle();
                        // The new vehicle is tied to the opportunity and its child company, then
                        // marked active, just added and primary before it is posted.
                        svVehicle.OpportunityId = Opportunity.id;
                        svVehicle.ChildCompanyId = Opportunity.ChildCompanyId;
                        svVehicle.IsActive = true;
                        svVehicle.VehicleJustAdded = true;
                        svVehicle.IsPrimaryVehicle = true;
                        await virtualLotEndpoint.PostAsync(svVehicle);
                        Logger.LogEvent(SoughtVehicleLoggingInfo.CreateAmplitudeEvent(Customer, Opportunity?.id, Opportunity, svVehicle, SoughtVehicleLoggingInfo.EventTypes.Update));
                    }
                    else
                    {
                        await SetPrimaryVehicleClicked(vehicle);
                    }
                }
            }
            catch(Exception ex)
            {
                LogException(
                    new ExceptionLoggingInfo(
                        ex,
                        Logger.CallerFullName(GetType(), nameof(this.AddRemoveVehicleClicked)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the opportunity data")
                    ));
            }
            // Cleared after both success and a logged failure.
            IsLoadingData = false;
        }


        /// <summary>
        /// Opens the scanner set up for VINs and then closes this popup.
        /// </summary>
        public async void ScanVinClicked()
        {
            var args = new BarCodeScanPageModel.InitArgs
            {
                PageTitle = "VIN Scanner",
                ConfigType = Constants.BarCodeScanner.ConfigTypes.Vin
            };

            var page = PageModelHelper.ResolvePageModel<BarCodeScanPageModel, BarCodeScanPageModel.InitArgs>(args, true);
            await NavigationService.PushPage(page);
            await NavigationService.PopPopupPage();
        }

        async Task SetPrimaryVehicleClicked(InventorySearchTrimmed inventoryVehicle)
        {
            try
            {
                SoughtVehicle vehicle = Opportunity.SoughtVehicles.FirstOrDefault(x => x.StockNumber == inventoryVehicle.StockNumber);
                if (vehicle != null)
                {
                    // All vehicles are unmarked and then only the chosen one is marked primary.
                    foreach (SoughtVehicle sv in Opportunity.SoughtVehicles)
                        sv.IsPrimaryVehicle = false;
                    Opportunity.SoughtVehicle = vehicle;
                    vehicle.IsPrimaryVehicle = true;
                    // Sorting by the flag in descending order puts the primary vehicle first and
                    // keeps the others in order: choosing C from [A, B, C] gives [C, A, B].
                    Opportunity.SoughtVehicles = new List<SoughtVehicle>(Opportunity.SoughtVehicles.OrderByDescending(x => x.IsPrimaryVehicle));
                    // Only the chosen vehicle is sent; the other vehicles' cleared flags change
                    // only in the local list.
                    await virtualLotEndpoint.PutAsync(vehicle);
                    Logger.LogEvent(SoughtVehicleLoggingInfo.CreateAmplitudeEvent(Customer, Opportunity?.id, Opportunity, vehicle, SoughtVehicleLoggingInfo.EventTypes.Update));
                }
            }
            catch(Exception ex)
            {
                LogException(
                    new ExceptionLoggingInfo(
                        ex,
                        Logger.CallerFullName(GetType(), nameof(this.SetPrimaryVehicleClicked)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the primary vehicle")
                    ));
            }
        }
    }
}
