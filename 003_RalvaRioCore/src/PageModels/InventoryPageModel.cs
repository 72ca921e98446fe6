/*
 * Drives a vehicle inventory screen. Stock loads into OriginalInventory, the filter popup's
 * choices narrow it into Inventory, and typed search words narrow that again into
 * MatchedInventory. The filter lists cascade: inventory types feed categories, categories feed
 * makes, and makes feed models, each rebuilt from OriginalInventory under the choices above it.
 * Starting choices come from a saved search filter for the customer, else the customer's vehicle
 * preference, else defaults drawn from the stock itself. With an opportunity present, vehicles can
 * be added to or removed from its sought vehicles; other entry points pass a chosen vehicle back
 * to the page that opened this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Controls.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.PageModels.eBrochure;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// A customer journey step page: it reports the Wants step when opened for a customer or
    /// prospect, and adding a vehicle to the opportunity marks the step completed.
    /// </summary>
    public class InventoryPageModel : CustomerJourneyStepPageModel
    {
        #region Local Variables
        // Endpoints
        private IEndpointService<InventorySearchTrimmed> inventoryEndpoint;
        /// <summary>
        /// Returns the saved search filter for a customer, queried by customer id in
        /// GetNorsaLinSearchFilterData.
        /// </summary>
        private IEndpointService<NorsaLinSearchFilter> greetEndpoint;
        /// <summary>
        /// Saves and deletes the opportunity's sought vehicles in AddRemoveVehicleClicked.
        /// </summary>
        private IEndpointService<SoughtVehicle> virtualLotEndpoint;
        /// <summary>
        /// Supplies the companies whose stock can be listed; when there is stock and more than one
        /// company, the dealer list is shown.
        /// </summary>
        private IEndpointService<SharedInventoryCompany> sharedInventoryCompanyEndpoint;

        // Commands
        private ICommand searchInventoryCommand;
        private ICommand virtualLotClickedCommand;
        private ICommand addRemoveVehicleClickedCommand;
        private ICommand applyFilterOptionsCommand;
        private ICommand clearFilterOptionsCommand;
        private ICommand inventoryTypesSelectionChangedCommand;
        private ICommand inventoryVehicleMakesSelectionChangedCommand;
        private ICommand inventoryVehicleCategoriesSelectionChangedCommand;
        private ICommand inventoryVehicleModelsSelectionChangedCommand;
        private ICommand inventoryDealersSelectionChangedCommand;
        private ICommand viewVehicleCommand;

        // ManuallyBoundProperties
        private NorsaLinSearchFilter norsaLinSearchFilter;
        /// <summary>
        /// Tick list of New and Used, plus Pipeline, Ez Transfer and Generic depending on brand and
        /// stock; every filter finds these items by a substring of their Key, so renaming a label
        /// changes which filter step it drives.
        /// </summary>
        private SmartCollection<SelectableItem> inventoryTypes;
        private SmartCollection<SelectableItem> vehicleCategories;
        private SmartCollection<SelectableItem> vehicleMakes;
        private SmartCollection<SelectableItem> vehicleModels;
        /// <summary>
        /// True when the page was opened with a prospect or customer; InitializeData also uses it
        /// to choose the Wants step.
        /// </summary>
        private bool isCustomerInventory;
        private bool searchingInventory;
        private string searchString;
        private bool needsRefresh;
        private bool hasSharedCompanies;
        private bool inventoryEmpty;
        /// <summary>
        /// Keeps the enum's default value unless InitializeData finds a customer or prospect.
        /// </summary>
        private Constants.CustomerJourney.Steps step;

        public int? take = 20000;

        /// <summary>
        /// Null until CheckCompanyUpdate first runs with the dealer list shown; that first run only
        /// records the ticked companies and loads nothing.
        /// </summary>
        private List<int> previouslySelectedCompanies;
        /// <summary>
        /// Gets the current child company id appended after each successful inventory fetch.
        /// </summary>
        private List<int> loadedCompanies;
        /// <summary>
        /// Taken from the page context; IsEmailEditorSearch and IsEbrochureSearch read it, and it
        /// is null when no context was passed.
        /// </summary>
        private Constants.PageTypes? previousPage;
        /// <summary>
        /// Addresses the rich text message sent by InsertRichTextClicked, which reads .Value, so
        /// that path needs it set from the page context.
        /// </summary>
        private Guid? previousPageContextId;
        /// <summary>
        /// Compared with the impersonated company's BrandId; on a match the type list gains
        /// Pipeline and Ez Transfer and ApplyInventoryFilters takes its four-type branch.
        /// </summary>
        private static int BraneRen_Brand_Id = 26;
        /// <summary>
        /// Once set by clearing or resetting the filters, rebuilt make and model lists stop
        /// preticking the saved filter's make and model; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool isFilterFromGreetIsCleared;
        #endregion

        #region Bindable Properties
        public ICommand SearchInventoryCommand
        {
            get { return searchInventoryCommand; }
            set
            {
                searchInventoryCommand = value;
                RaisePropertyChanged(() => SearchInventoryCommand);
            }
        }

        public ICommand VirtualLotClickedCommand
        {
            get { return virtualLotClickedCommand; }
            set
            {
                virtualLotClickedCommand = value;
                RaisePropertyChanged(() => VirtualLotClickedCommand);
            }
        }

        public ICommand AddRemoveVehicleClickedCommand
        {
            get { return addRemoveVehicleClickedCommand; }
            set
            {
                addRemoveVehicleClickedCommand = value;
                RaisePropertyChanged(() => AddRemoveVehicleClickedCommand);
            }
        }

        public ICommand ApplyFilterOptionsCommand
        {
            get { return applyFilterOptionsCommand; }
            set
            {
                applyFilterOptionsCommand = value;
                RaisePropertyChanged(() => ApplyFilterOptionsCommand);
            }
        }

        public ICommand ClearFilterOptionsCommand
        {
            get { return clearFilterOptionsCommand; }
            set
            {
                clearFilterOptionsCommand = value;
                RaisePropertyChanged(() => ClearFilterOptionsCommand);
            }
        }

        public ICommand InventoryTypesSelectionChangedCommand
        {
            get { return inventoryTypesSelectionChangedCommand; }
            set
            {
                inventoryTypesSelectionChangedCommand = value;
                RaisePropertyChanged(() => InventoryTypesSelectionChangedCommand);
            }
        }

        public ICommand InventoryVehicleMakesSelectionChangedCommand
        {
            get { return inventoryVehicleMakesSelectionChangedCommand; }
            set
            {
                inventoryVehicleMakesSelectionChangedCommand = value;
                RaisePropertyChanged(() => InventoryVehicleMakesSelectionChangedCommand);
            }
        }

        public ICommand InventoryVehicleCategoriesSelectionChangedCommand
        {
            get { return inventoryVehicleCategoriesSelectionChangedCommand; }
            set
            {
                inventoryVehicleCategoriesSelectionChangedCommand = value;
                RaisePropertyChanged(() => InventoryVehicleCategoriesSelectionChangedCommand);
            }
        }

        public ICommand InventoryVehicleModelsSelectionChangedCommand
        {
            get { return inventoryVehicleModelsSelectionChangedCommand; }
            set
            {
                inventoryVehicleModelsSelectionChangedCommand = value;
                RaisePropertyChanged(() => InventoryVehicleModelsSelectionChangedCommand);
            }
        }

        public ICommand InventoryDealersSelectionChangedCommand
        {
            get { return inventoryDealersSelectionChangedCommand; }
            set
            {
                inventoryDealersSelectionChangedCommand = value;
                RaisePropertyChanged(() => InventoryDealersSelectionChangedCommand);
            }
        }

        public ICommand ViewVehicleCommand
        {
            get { return viewVehicleCommand; }
            set
            {
                viewVehicleCommand = value;
                RaisePropertyChanged(() => ViewVehicleCommand);
            }
        }

        //Manuallybound Properties

        public NorsaLinSearchFilter NorsaLinSearchFilter
        {
            get { return norsaLinSearchFilter; }
            set
            {
                // A null value keeps the stored filter and only raises the change notice. Filter
                // prices are in whole units and shown here in thousands, so a MinPrice of 24000
                // gives LowPrice 24. Each price setter rebuilds the category, make and model
                // lists, so one assignment here runs that chain twice.
                if (value != null)
                {
                    LowPrice = value.MinPrice /1000;
                    HighPrice = value.MaxPrice /1000;
                    norsaLinSearchFilter = value;
                }
                
                RaisePropertyChanged(() => NorsaLinSearchFilter);
            }
        }

        public SmartCollection<SelectableItem> InventoryTypes
        {
            get { return inventoryTypes; }
            set
            {
                inventoryTypes = value;
                RaisePropertyChanged(() => InventoryTypes);
            }
        }

        public SmartCollection<SelectableItem> VehicleCategories
        {
            get { return vehicleCategories; }
            set
            {
                vehicleCategories = value;
                RaisePropertyChanged(() => VehicleCategories);
            }
        }

        public SmartCollection<SelectableItem> VehicleMakes
        {
            get { return vehicleMakes; }
            set
            {
                vehicleMakes = value;
                RaisePropertyChanged(() => VehicleMakes);
            }
        }

        public SmartCollection<SelectableItem> VehicleModels
        {
            get { return vehicleModels; }
            set
            {
                vehicleModels = value;
                RaisePropertyChanged(() => VehicleModels);
            }
        }

        private decimal highPrice { get; set; }

        /// <summary>
        /// Upper price bound in thousands; the filters and list rebuilds keep vehicles priced at or
        /// below HighPrice * 1000, and zero turns the bound off.
        /// </summary>
        public decimal HighPrice
        {
            get
            {
                return highPrice;
            }
            set
            {
                highPrice = value;
                // Every price change rebuilds the category list, which rebuilds makes and then
                // models, so category ticks are dropped and make and model ticks fall back to the
                // saved filter's preticks.
                ResetVehicleCategories();
                RaisePropertyChanged(() => HighPrice);
            }
        }

        private decimal lowPrice { get; set; }

        /// <summary>
        /// Lower price bound in thousands; vehicles priced at or above LowPrice * 1000 pass, and
        /// zero turns the bound off.
        /// </summary>
        public decimal LowPrice
        {
            get
            {
                return lowPrice;
            }
            set
            {
                lowPrice = value;
                // Same rebuild chain as HighPrice; setting both bounds in a row rebuilds the lists
                // twice.
                ResetVehicleCategories();
                RaisePropertyChanged(() => LowPrice);
            }
        }

        private decimal minValue { get; set; }

        /// <summary>
        /// Lower end of the price range in thousands for the price controls; the filters in this
        /// class read only LowPrice and HighPrice.
        /// </summary>
        public decimal MinValue {
            get
            {
                return minValue;
            }
            set
            {
                minValue = value;
                RaisePropertyChanged(() => MinValue);
            }
        }
        private decimal maxValue { get; set; }

        /// <summary>
        /// Upper end of the price range in thousands; set from the highest stock price after a
        /// shared-company load or when defaults are used.
        /// </summary>
        public decimal MaxValue{
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;
                RaisePropertyChanged(() => MaxValue);
            }
        }

        public bool IsCustomerInventory
        {
            get { return isCustomerInventory; }
            set
            {
                isCustomerInventory = value;
                RaisePropertyChanged(() => IsCustomerInventory);
            }
        }

        public bool SearchingInventory
        {
            get { return searchingInventory; }
            set
            {
                searchingInventory = value;
                RaisePropertyChanged(() => SearchingInventory);
            }
        }
        public string SearchString
        {
            get { return searchString; }
            set
            {
                searchString = value;
                RaisePropertyChanged(() => SearchString);
            }
        }
        public bool NeedsRefresh
        {
            get { return needsRefresh; }
            set
            {
                needsRefresh = value;
                RaisePropertyChanged(() => NeedsRefresh);
            }
        }

        public bool HasSharedCompanies
        {
            get { return hasSharedCompanies; }
            set
            {
                hasSharedCompanies = value;
                RaisePropertyChanged(() => HasSharedCompanies);
            }
        }

        /// <summary>
        /// Written by both ApplyInventoryFilters and SearchInventory; the later write wins.
        /// InventoryNotEmpty is computed from this value, so its change notice is raised here too.
        /// </summary>
        public bool InventoryEmpty
        {
            get { return inventoryEmpty; }
            set
            {
                inventoryEmpty = value;
                RaisePropertyChanged(() => InventoryEmpty);
                RaisePropertyChanged(nameof(InventoryNotEmpty));
            }
        }

        public bool InventoryNotEmpty
        {
            get { return !InventoryEmpty; }
        }

        /// <summary>
        /// Both flags compare previousPage from the page context with the email editor and
        /// eBrochure page types.
        /// </summary>
        public bool IsEmailEditorSearch => previousPage == Constants.PageTypes.EmailEditor;

        public bool IsEbrochureSearch => previousPage == Constants.PageTypes.Ebrochure;

        /// <summary>
        /// Shows Unit Search when the user has the Heavy_Equipment product, otherwise Inventory.
        /// </summary>
        public string PageTitle => !UserRules.HasProduct("Heavy_Equipment")?
            "Inventory" : "Unit Search";
        #endregion

        /// <summary>
        /// Wants for customer or prospect inventory, otherwise the default step.
        /// </summary>
        protected override Constants.CustomerJourney.Steps Step => step;
        public ALNOVIACustomer Customer { get; set; }

        protected override ALNOVIACustomer LoggingCustomer => Customer;

        public Opportunity Opportunity { get; set; }

        protected override long? LoggingOpptyId => Opportunity?.id;
        protected override Opportunity LoggingOppty => Opportunity;

        /// <summary>
        /// Full stock as last loaded. It is sorted by Age after a plain fetch but not after a
        /// shared-company load. Every filter pass and every list rebuild starts from it.
        /// </summary>
        public List<InventorySearchTrimmed> OriginalInventory { get; set; }
        /// <summary>
        /// OriginalInventory narrowed by the filter popup's choices; SearchInventory reads from
        /// here.
        /// </summary>
        public SmartCollection<InventorySearchTrimmed> Inventory { get; set; }
        /// <summary>
        /// Inventory narrowed by the search words; only SearchInventory fills it.
        /// </summary>
        public SmartCollection<InventorySearchTrimmed> MatchedInventory { get; private set; }
        /// <summary>
        /// Dealer tick items. Each keeps its SharedInventoryCompany in ExtraData, and the company
        /// checks cast it back to read CompanyId.
        /// </summary>
        public SmartCollection<SelectableItem> SharedCompanies { get; }
        public SmartCollection<SharedInventoryCompany> SharedInventoryCompanies { get; set; }

        #region Constructors
        /// <summary>
        /// Collections are created before the prices are set. The price setters run the
        /// list-rebuild chain, which finds OriginalInventory empty and builds nothing. Prices start
        /// at 0 to 150 thousand within a 0 to 250 thousand range.
        /// </summary>
        public InventoryPageModel()
        {
            // Endpoints
            inventoryEndpoint = ClientService.AppEndpoint<InventorySearchTrimmed>("Inventory");
            greetEndpoint = ClientService.AppEndpoint<NorsaLinSearchFilter>("NorsaLinSearchFilter");
            virtualLotEndpoint = ClientService.AppEndpoint<SoughtVehicle>("VirtualLot");
            sharedInventoryCompanyEndpoint = ClientService.AppEndpoint<SharedInventoryCompany>("SharedInventoryCompany");

            // Commands
            SearchInventoryCommand = new ExtendedCommand(SearchInventory);
            VirtualLotClickedCommand = new ExtendedCommand(VirtualLotClicked);
            AddRemoveVehicleClickedCommand = new ExtendedCommand<InventorySearchTrimmed>(AddRemoveVehicleClicked, null, true);
            ApplyFilterOptionsCommand = new ExtendedCommand(ApplyFilterOptionsClicked);
            ClearFilterOptionsCommand = new ExtendedCommand(ClearFilterOptionsClicked);
            InventoryTypesSelectionChangedCommand = new ExtendedCommand<SelectableItem>(InventoryTypesSelectionChanged, null, true);
            InventoryVehicleMakesSelectionChangedCommand = new ExtendedCommand<SelectableItem>(VehicleMakesSelectionChanged, null, true);
            InventoryVehicleModelsSelectionChangedCommand = new ExtendedCommand<SelectableItem>(VehicleModelsSelectionChanged, null, true);
            InventoryVehicleCategoriesSelectionChangedCommand = new ExtendedCommand<SelectableItem>(VehicleCategoriesSelectionChanged, null, true);
            InventoryDealersSelectionChangedCommand = new ExtendedCommand<SelectableItem>(DealersSelectionChanged, null, true);
            ViewVehicleCommand = new ExtendedCommand(ViewVehicleClicked);

            // Lists
            Inventory = new SmartCollection<InventorySearchTrimmed>();
            OriginalInventory = new List<InventorySearchTrimmed>();
            MatchedInventory = new SmartCollection<InventorySearchTrimmed>();
            InventoryTypes = new SmartCollection<SelectableItem>();
            VehicleCategories = new SmartCollection<SelectableItem>();
            VehicleMakes = new SmartCollection<SelectableItem>();
            VehicleModels = new SmartCollection<SelectableItem>();
            SharedInventoryCompanies = new SmartCollection<SharedInventoryCompany>();
            SharedCompanies = new SmartCollection<SelectableItem>();
            loadedCompanies = new List<int>();

            // Init price values
            LowPrice = 0;
            HighPrice = 150;
            MinValue = 0;
            MaxValue = 250;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Cleanup runs once, guarded by IsDisposed, but the base class is always called. It
        /// releases the inventory and greet endpoints, the customer, the opportunity and the
        /// collections, and drops the command references.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    ((IBaseService)inventoryEndpoint)?.Dispose();
                    inventoryEndpoint = null;
                    ((IBaseService)greetEndpoint)?.Dispose();
                    greetEndpoint = null;

                    Customer?.Dispose();
                    Customer = null;

                    Opportunity?.Dispose();
                    Opportunity = null;

                    Inventory?.Dispose();
                    Inventory = null;

                    OriginalInventory?.Dispose();
                    OriginalInventory = null;

                    MatchedInventory?.Dispose();
                    MatchedInventory = null;

                    NorsaLinSearchFilter = null;

                    InventoryTypes?.Dispose();
                    InventoryTypes = null;

                    VehicleMakes?.Dispose();
                    VehicleMakes = null;

                    VehicleModels?.Dispose();
                    VehicleModels = null;

                    VehicleCategories?.Dispose();
                    VehicleCategories = null;

                    // Commands
                    SearchInventoryCommand = null;
                    VirtualLotClickedCommand = null;
                    AddRemoveVehicleClickedCommand = null;
                    ApplyFilterOptionsCommand = null;
                    ClearFilterOptionsCommand = null;
                    InventoryTypesSelectionChangedCommand = null;
                    InventoryVehicleMakesSelectionChangedCommand = null;
                    InventoryVehicleCategoriesSelectionChangedCommand = null;
                    InventoryVehicleModelsSelectionChangedCommand = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Disposes the context's customer and drops its prospect before the base class handles the
        /// context; the Customer property itself is released in Dispose.
        /// </summary>
        public override void DisposeContext()
        {
            PageContext context = GetContext<PageContext>();
            if (context != null)
            {
                context.Customer?.Dispose();
                context.Customer = null;
                context.Prospect = null;
            }

            base.DisposeContext();
        }

        /// <summary>
        /// A prospect takes priority over a bare customer: its customer and opportunity are used as
        /// given, while a bare customer has its opportunity fetched. The load order matters: the
        /// default filter reads OriginalInventory, the type list reads NorsaLinSearchFilter, the
        /// company check needs the dealer list, and the search reads the filtered Inventory. An
        /// exception that reaches this level clears the busy flag, is logged, and makes the method
        /// return false.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            try
            {
                PageContext context = initData as PageContext;
                SetContext(context);
                Prospect prospect = context?.Prospect;
                ALNOVIACustomer customer = context?.Customer;
                previousPage = context?.PreviousPage;
                previousPageContextId = context?.PreviousPageContextId;

                if (prospect != null)
                {
                    Customer = prospect.Customer;
                    Opportunity = prospect.Opportunity;
                    IsCustomerInventory = true;
                }
                else if (customer != null)
                {
                    Customer = customer;
                    IsCustomerInventory = true;
                    // The opportunity is loaded before inventory is fetched, so CheckOpptyVehicles
                    // can mark the vehicles already on it.
                    await GetOpportunityData();
                }
                else
                {
                    IsCustomerInventory = false;
                }

                if(IsCustomerInventory)
                {
                    step = Constants.CustomerJourney.Steps.Wants;
                }

                await GetInventoryData();
                await GetNorsaLinSearchFilterData();
                ResetAllFilterSelection();
                // On this first run previouslySelectedCompanies is null, so this only records the
                // ticked companies, starting with the current child company, and loads nothing.
                await CheckCompanyUpdate();
                ApplyInventoryFilters();
                SearchInventory();
                return true;
            }
            catch (Exception e)
            {
                IsLoadingData = false;
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(InitializeData)), Constants.Logging.ExceptionMessages.PageInitException));
            }

            return false;
        }

        /// <summary>
        /// Runs when a pushed page returns. With a customer or opportunity present, it reloads the
        /// opportunity (only when a customer is known, since the query is by customer id),
        /// refetches stock, and reapplies the current filters and search. The filter lists and
        /// their ticks are left as they were. With neither present, nothing reloads.
        /// </summary>
        public override async Task<bool> ReturnData(object returnedData)
        {
            try
            {
                if (Customer != null || Opportunity != null)
                {
                    if (Customer != null)
                    {
                        await GetOpportunityData();
                    }

                    // Refetching replaces OriginalInventory with the endpoint's default list, and
                    // its CheckOpptyVehicles pass uses the opportunity just reloaded.
                    await GetInventoryData();
                    ApplyInventoryFilters();
                    SearchInventory();
                }

                return true;
            }
            catch (Exception e)
            {
                IsLoadingData = false;
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ReturnData)), Constants.Logging.ExceptionMessages.PageReverseInitException));
            }

            return false;
        }

        /// <summary>
        /// Two inventory pages count as the same context when neither has a context or when both
        /// were opened from the same previous page type; customers are not compared. A null context
        /// against a non-null one gives false.
        /// </summary>
        public override bool IsContextEqual(BasePageModel comparePageModel)
        {
            if (!(comparePageModel is InventoryPageModel)) return false;

            InventoryPageModel.PageContext thisContext = GetContext<InventoryPageModel.PageContext>();
            InventoryPageModel.PageContext compareContext = comparePageModel.GetContext<InventoryPageModel.PageContext>();

            if (thisContext == null && compareContext == null)
            {
                return true;
            }
            else if (thisContext?.PreviousPage == compareContext?.PreviousPage)
            {
                return true;
            }

            return false;
        }

        #region Data Methods
        /// <summary>
        /// Chooses the starting filter in three tiers: the saved filter fetched for the customer,
        /// else one built from the customer's vehicle preference, else defaults drawn from stock. A
        /// filter whose id is zero or less is then replaced by the defaults. IsLoadingData is
        /// cleared after the catch, so it goes false even when a step throws.
        /// </summary>
        private async Task GetNorsaLinSearchFilterData()
        {
            try
            {
                IsLoadingData = true;
                if (Customer != null)
                {
                    var response = await greetEndpoint.GetAsync(new GreetQuery { CustomerId = Customer.id });

                    if (response != null && response.Result != null)
                    {
                        NorsaLinSearchFilter = response.Result;
                    }
                }

                if (NorsaLinSearchFilter == null)
                {
                    if (Customer != null && Customer.VehicalPreference!=null)
                    {
                        NorsaLinSearchFilter norsaLinSearchFilter = new NorsaLinSearchFilter();
                        // Only the first set flag counts, checked in the order NewUsedBoth, New,
                        // Used; with none set, NewUsedBoth keeps its default.
                        if (Customer.VehicalPreference.NewUsedBoth)
                        {
                            norsaLinSearchFilter.NewUsedBoth = NewUsedBoth.Both;

                        }
                        else if (Customer.VehicalPreference.New)
                        {
                            norsaLinSearchFilter.NewUsedBoth = NewUsedBoth.New;
                        }
                        else if (Customer.VehicalPreference.Used)
                        {
                            norsaLinSearchFilter.NewUsedBoth = NewUsedBoth.Used;
                        }

                        // A negative preference price leaves that bound unset on the new filter.
                        if (Customer.VehicalPreference.LowPrice >= 0)
                        {
                            // The preference prices are stored in thousands. They are scaled
                            // before the cast to int, so a LowPrice of 24.9 becomes 24900.
                            norsaLinSearchFilter.MinPrice = (int)(Customer.VehicalPreference.LowPrice * 1000);
                        }

                        if (Customer.VehicalPreference.HighPrice >= 0)
                        {
                            norsaLinSearchFilter.MaxPrice = (int)(Customer.VehicalPreference.HighPrice * 1000);
                        }

                        if (!String.IsNullOrEmpty(Customer.VehicalPreference.Make))
                        {
                            // Make is parsed as the numeric MakeId; text that int.Parse cannot
                            // read throws, and the catch logs it and leaves the current filter in
                            // place.
                            norsaLinSearchFilter.MakeId = int.Parse(Customer.VehicalPreference.Make);
                        }

                        if (!String.IsNullOrEmpty(Customer.VehicalPreference.Model))
                        {
                            // Model is kept as text; ResetVehicleModels later preticks the first
                            // model whose name contains it, ignoring case.
                            norsaLinSearchFilter.Model = Customer.VehicalPreference.Model;
                        }

                        NorsaLinSearchFilter = norsaLinSearchFilter;
                    }
                    else
                    {
                        UseDefaultFilterSettings();
                    }
                }


                // Checked after every path, so any filter without a positive id, whatever its
                // source, falls back to UseDefaultFilterSettings.
                if (NorsaLinSearchFilter.id <= 0)
                {
                    UseDefaultFilterSettings();
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    e, Logger.CallerFullName(GetType(), nameof(GetNorsaLinSearchFilterData)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the norsalin search filter data")));
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// Calls OpportunityQuery.ClearStore for this customer's query before fetching. A null
        /// result keeps the current Opportunity. Customer.id is read, so Customer must be set; any
        /// exception is logged and the busy flag is still cleared.
        /// </summary>
        private async Task GetOpportunityData()
        {
            try
            {
                IsLoadingData = true;

                OpportunityQuery.ClearStore(new OpportunityQuery(Customer.id));
                Opportunity opportunity = await OpportunityQuery.GetOpportunityAsync(Customer.id);
                if (opportunity != null) Opportunity = opportunity;

            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                                e, Logger.CallerFullName(GetType(), nameof(GetOpportunityData)),
                                string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the opportunity data")));
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// A null or failed response, or one without Results, leaves the previous OriginalInventory
        /// in place, and that list is still re-sorted and shown. Sorting is by Age descending, so
        /// ages 5, 40 and 12 come out as 40, 12, 5. Inventory is reset to the whole list and
        /// opportunity vehicles are marked before any filter runs. The dealer list is fetched next,
        /// whatever the stock response was.
        /// </summary>
        private async Task GetInventoryData()
        {
            try
            {
                IsLoadingData = true;
                DefaultResponse<InventorySearchTrimmed> response = await inventoryEndpoint.GetAsync(false);
                if (response != null && !response.RequestFailed && response.Results != null)
                {
                    OriginalInventory = response.Results.ToList();
                    loadedCompanies.Add(ClientService.CurrentUser.CurrentChildCompanyId);
                }

                if (OriginalInventory != null)
                {
                    OriginalInventory = OriginalInventory.OrderByDescending(x => x.Age).ToList();
                    Inventory.Reset(OriginalInventory);

                    CheckOpptyVehicles();
                }

                DefaultResponse<SharedInventoryCompany> sharedInventoryResponse = await sharedInventoryCompanyEndpoint.GetAsync(false);

                if (sharedInventoryResponse != null && sharedInventoryResponse.Results != null)
                {
                    // Dealers keep the order the endpoint returns; ResetSharedCompanies builds the
                    // tick list from them.
                    SharedInventoryCompanies.Reset(sharedInventoryResponse.Results);
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GetInventoryData)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the inventory data")));
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Posts the ticked companies' SharedInventoryCompany records and replaces
        /// OriginalInventory with the returned stock, without the Age sort that GetInventoryData
        /// applies. Inventory is not touched here; the caller's ApplyInventoryFilters rebuilds it.
        /// </summary>
        private async Task LoadInventoryByCompany(List<int> companies)
        {
            List<SharedInventoryCompany> selectedCompanies = GetCompaniesByIds(companies);

            DefaultResponse<IEnumerable<InventorySearchTrimmed>> newInventoryResponse = await inventoryEndpoint
                .PostAsync<IEnumerable<InventorySearchTrimmed>, List<SharedInventoryCompany>>(
                    selectedCompanies,
                    false
                );

            if (newInventoryResponse != null && newInventoryResponse.Result != null)
            {
                OriginalInventory = new List<InventorySearchTrimmed>(newInventoryResponse.Result);
                // The cast to int comes before the division, so the division is integral: a top
                // price of 48750 gives MaxValue 48.
                MaxValue = (int)OriginalInventory.ToList().OrderByDescending(x => x.Price).FirstOrDefault().Price / 1000;
            }
        }

        /// <summary>
        /// Keeps the order of SharedInventoryCompanies; ids with no matching company are dropped,
        /// and an empty id list gives an empty result.
        /// </summary>
        private List<SharedInventoryCompany> GetCompaniesByIds(List<int> companies)
        {
            return SharedInventoryCompanies.Where(x => companies.Any(y => y == x.CompanyId)).ToList();
        }

        /// <summary>
        /// Sets IsInInventory on the first vehicle in Inventory whose StockNumber matches each
        /// sought vehicle on the opportunity. It only sets the flag and never clears it, and
        /// vehicles filtered out of Inventory at the time are not visited.
        /// </summary>
        private void CheckOpptyVehicles()
        {
            if (Opportunity != null && Opportunity.SoughtVehicles != null)
            {
                foreach(var vehicle in Opportunity.SoughtVehicles)
                {
                    InventorySearchTrimmed inventoryVehicle = Inventory.FirstOrDefault(x=>x.StockNumber == vehicle.StockNumber);

                    if(inventoryVehicle != null)
                    {
                        inventoryVehicle.IsInInventory = true;
                    }
                    
                }
                
            }
        }

        /// <summary>
        /// Closes the popup first, then reloads stock if the dealer choice calls for it, filters,
        /// marks opportunity vehicles, and reruns the search, so MatchedInventory and
        /// InventoryEmpty match the new choices.
        /// </summary>
        private async void ApplyFilterOptionsClicked()
        {
            // Close the filter popup
            await FreshIOC.Container.Resolve<INavigationService>().PopPopupPage();
            IsLoadingData = true;
            await CheckCompanyUpdate();
            ApplyInventoryFilters();
            CheckOpptyVehicles();
            SearchInventory();
            IsLoadingData = false;
        }

        /// <summary>
        /// Puts prices back to 0 to 150 thousand in a 0 to 250 thousand range and rebuilds every
        /// list. The cleared flag is set before the prices because the price setters already
        /// rebuild makes and models, which must skip the saved filter's preticks. The New and Used
        /// ticks still follow the filter's VehicleConditionId. Inventory is not refiltered until
        /// Apply is pressed.
        /// </summary>
        private void ClearFilterOptionsClicked()
        {
            IsLoadingData = true;

            isFilterFromGreetIsCleared = true;

            LowPrice = 0;
            HighPrice = 150;
            MinValue = 0;
            MaxValue = 250;

            ResetAllFilterSelection();
            IsLoadingData = false;
        }

        /// <summary>
        /// Acts only when the dealer list is shown. It reads the CompanyId of each ticked dealer
        /// from ExtraData, may reload stock for those companies, and keeps the list for the next
        /// call's comparison.
        /// </summary>
        private async Task CheckCompanyUpdate()
        {
            if (HasSharedCompanies)
            {
                List<int> SelectedCompanies = SharedCompanies.Where(f => f.Value).Select(f => ((SharedInventoryCompany) f.ExtraData).CompanyId).ToList();

                if (previouslySelectedCompanies != null && SelectedCompanies != previouslySelectedCompanies)
                {
                    await LoadInventoryByCompany(SelectedCompanies);
                } 

                previouslySelectedCompanies = SelectedCompanies;
            }
        }

        /// <summary>
        /// Narrows a copy of OriginalInventory by inventory type, then price, category, make, model
        /// and company, and copies the result into Inventory. Any list with nothing ticked applies
        /// no narrowing. Some type steps restart from OriginalInventory instead of narrowing the
        /// running result, so their order decides the outcome. An error is logged and leaves
        /// Inventory as it was.
        /// </summary>
        private void ApplyInventoryFilters()
        {
            try
            {
                SmartCollection<InventorySearchTrimmed> temporaryInventory = new SmartCollection<InventorySearchTrimmed>(OriginalInventory);
                // If the selection didn't cover New, Used, and Generic.
                if (ClientService.CurrentUser.ImpersonatedCompany.BrandId != BraneRen_Brand_Id)
                {
                    // New and Used ticked together need no type narrowing; when only one of them
                    // is ticked, stock is narrowed to that type.
                    bool newSelected = InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() != null;
                    bool usedSelected = InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null;
                    if (newSelected != usedSelected)
                    {
                        // Example: with New ticked and Used unticked, only VehicleType N is kept;
                        // with both ticked or both unticked, every type is kept.
                        if (newSelected)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "N").ToList());
                        }
                        if (usedSelected)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "U").ToList());
                        }
                    }
                    // Generic narrows whatever the New and Used step left, keeping only Status
                    // Generic.
                    if (InventoryTypes.Where(f => f.Key.Contains("Generic") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Status == "Generic").ToList());
                    }
                }
                else
                {
                    // 4 total for this brand (added pipeline and EZtransfer)
                    if(InventoryTypes.Where(f => f.Value).Count() != 4)
                    {
                        // This block runs only when the ticked count is not four; with four
                        // ticked, all stock passes the type stage. Pipeline restarts from all
                        // pipeline stock and adds New and Used stock when those are ticked. For
                        // example, Pipeline plus Used keeps vehicles that are pipeline or
                        // VehicleType U.
                        if (InventoryTypes.Where(f => f.Key.Contains("Pipeline") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.IsPipeline).ToList());
                            if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() != null)
                            {
                                temporaryInventory.Reset(OriginalInventory.Where(f => f.IsPipeline || f.VehicleType == "N").ToList());
                                if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                                {
                                    temporaryInventory.Reset(OriginalInventory.Where(f => f.IsPipeline || f.VehicleType == "U" || f.VehicleType == "N").ToList());
                                }
                            }
                            else if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                            {
                                temporaryInventory.Reset(OriginalInventory.Where(f => f.IsPipeline || f.VehicleType == "U").ToList());
                            }

                            if (InventoryTypes.Where(f => f.Key.Contains("Generic") && f.Value).FirstOrDefault() != null)
                            {
                                temporaryInventory.Reset(temporaryInventory.Where(f => f.Status == "Generic").ToList());
                            }
                        }
                        // Ez Transfer narrows the running result, which may already be the
                        // pipeline set, to EZ-transfer stock. New or Used alone narrows further by
                        // type, while New and Used together restart from every EZ-transfer vehicle
                        // in OriginalInventory.
                        if (InventoryTypes.Where(f => f.Key.Contains("Ez Transfer") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(temporaryInventory.Where(f => f.IsEzTransfer).ToList());
                            if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() != null)
                            {
                                temporaryInventory.Reset(temporaryInventory.Where(f => f.IsEzTransfer && f.VehicleType == "N" && f.IsEzTransfer).ToList());
                                if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                                {
                                    temporaryInventory.Reset(OriginalInventory.Where(f => f.IsEzTransfer).ToList());
                                }
                            }
                            else if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                            {
                                temporaryInventory.Reset(temporaryInventory.Where(f => f.IsEzTransfer && f.VehicleType == "U" && f.IsEzTransfer).ToList());
                            }

                            if (InventoryTypes.Where(f => f.Key.Contains("Generic") && f.Value).FirstOrDefault() != null)
                            {
                                temporaryInventory.Reset(temporaryInventory.Where(f => f.Status == "Generic").ToList());
                            }
                        }
                        // When Ez Transfer and Pipeline are both present and unticked, the plain
                        // New and Used rule applies: exactly one ticked narrows to that type, and
                        // both or neither leave the stock as it is.
                        if (InventoryTypes.Where(f => f.Key.Contains("Ez Transfer") && !f.Value).FirstOrDefault() != null)
                        {
                            if (InventoryTypes.Where(f => f.Key.Contains("Pipeline") && !f.Value).FirstOrDefault() != null)
                            {
                                if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() == null || InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() == null)
                                {
                                    if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() != null)
                                    {
                                        temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "N").ToList());
                                    }
                                    if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                                    {
                                        temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "U").ToList());
                                    }
                                }
                                if (InventoryTypes.Where(f => f.Key.Contains("Generic") && f.Value).FirstOrDefault() != null)
                                {
                                    temporaryInventory.Reset(temporaryInventory.Where(f => f.Status == "Generic").ToList());
                                }
                            }
                        }
                    }
                }

                // Prices are compared in full units: LowPrice 24 keeps vehicles priced at 24000 or
                // more, and HighPrice 65 keeps those at 65000 or less.
                if (LowPrice > 0)
                {
                    temporaryInventory.Reset(temporaryInventory.Where(f => f.Price >= LowPrice * 1000).ToList());
                }

                if (HighPrice > 0)
                {
                    temporaryInventory.Reset(temporaryInventory.Where(f => f.Price <= HighPrice * 1000).ToList());
                }

                // Categories, makes and models match by exact name against ModelClass, Make and
                // Model.
                List<string> SelectedCategories = VehicleCategories.Where(v => v.Value).Select(v=>v.Key).ToList();
                if (SelectedCategories != null && SelectedCategories.Count() > 0)
                {
                    temporaryInventory.Reset(temporaryInventory.Where(f => SelectedCategories.Contains(f.ModelClass)).ToList());
                }

                List<string> SelectedMakes = VehicleMakes.Where(f => f.Value).Select(f => f.Key).ToList();

                if (SelectedMakes != null && SelectedMakes.Count() > 0)
                {
                    temporaryInventory.Reset(temporaryInventory.Where(f => SelectedMakes.Contains(f.Make)).ToList());
                }

                List<string> SelectedModels = VehicleModels.Where(f => f.Value).Select(f => f.Key).ToList();

                if (SelectedModels != null && SelectedModels.Count() > 0)
                {
                    temporaryInventory.Reset(temporaryInventory.Where(f => SelectedModels.Contains(f.Model)).ToList());
                }

                // Companies match on CompanyId read from each ticked dealer item's ExtraData.
                List<int> SelectedCompanies = SharedCompanies.Where(f => f.Value).Select(f => ((SharedInventoryCompany)f.ExtraData).CompanyId).ToList();

                if (SelectedCompanies != null && SelectedCompanies.Count > 0)
                {
                    temporaryInventory.Reset(temporaryInventory.Where(f => SelectedCompanies.Contains(f.CompanyId)).ToList());
                }

                // Every caller in this class follows this with SearchInventory, which sets
                // InventoryEmpty again from MatchedInventory.
                Inventory.Reset(temporaryInventory);

                if (Inventory.Count > 0)
                {
                    InventoryEmpty = false;
                }
                else
                {
                    InventoryEmpty = true;
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ApplyInventoryFilters)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "apply the filters")));
            }
        }

        /// <summary>
        /// Splits the search text on single spaces and requires every word to match at least one
        /// field. Matching is a case-insensitive substring test, so "red 2019" keeps only vehicles
        /// that contain both words. Consecutive spaces produce empty words, and those match
        /// everything. A null field on a vehicle does not match.
        /// </summary>
        private void SearchInventory()
        {
            try
            {
                // Set true while the words are matched, and set back to false only at the end of
                // the try block.
                SearchingInventory = true;

                if (!string.IsNullOrEmpty(SearchString))
                {
                    string[] searchWords = SearchString.Split(' ');

                    // Words narrow the filtered Inventory, not OriginalInventory, so typed words
                    // never bring back stock that the filters removed.
                    List<InventorySearchTrimmed> tempList = Inventory.ToList();

                    foreach (string search in searchWords)
                    {
                        tempList = tempList
                        .Where(x => x.Make?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.Model?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.ModelClass?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.Status?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.ExteriorColor?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.InteriorColor?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.Location?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.Trim?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.Vin?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.StockNumber?.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0
                            || x.Year.ToString().IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                        .ToList();
                    }
                    MatchedInventory.Reset(tempList);
                }
                else
                {
                    // A null or empty search string passes every filtered vehicle through.
                    MatchedInventory.Reset(Inventory);
                }

                if (MatchedInventory.Count() > 0)
                {
                    InventoryEmpty = false;
                }
                else
                {
                    InventoryEmpty = true;
                }

                SearchingInventory = false;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(SearchInventory)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "search the inventory")));
            }
        }

        /// <summary>
        /// Opens the virtual lot page with a new Prospect built from the current customer and
        /// opportunity.
        /// </summary>
        private async void VirtualLotClicked()
        {
            await base.NavigationService.PushPage(PageModelHelper
                                                   .ResolvePageModel<VirtualLotPageModel, Prospect>(new Prospect { Customer = Customer, Opportunity = Opportunity }, true));
        }

        /// <summary>
        /// Does nothing without an opportunity. IsInInventory chooses the action: set means remove
        /// the matching sought vehicle, unset means add this one. Removal is refused while the
        /// opportunity has exactly one sought vehicle, so it always keeps at least one. After
        /// either action the opportunity is reloaded, so the count check and VIN lookup see the
        /// current list on the next click.
        /// </summary>
        public async void AddRemoveVehicleClicked(InventorySearchTrimmed vehicle)
        {
            try
            {
                if (Opportunity != null)
                {
                    IsLoadingData = true;
                    if (vehicle.IsInInventory)
                    {
                        // Keeps the last sought vehicle and clears the busy flag before the early
                        // return.
                        if (Opportunity.SoughtVehicles.Count == 1)
                        {
                            IsLoadingData = false;
                            return;
                        }
                        // The sought vehicle is found by VIN; its id and opportunity id address
                        // the delete, together with the user's company and child company.
                        SoughtVehicle removingVehicle = Opportunity.SoughtVehicles.FirstOrDefault(x => x.Vin == vehicle.Vin);
                        // Delete from DB
                        await virtualLotEndpoint.DeleteAsync(new VirtualLotQuery
                        {
                            SoughtVehicleId = removingVehicle.id,
                            OpportunityId = removingVehicle.OpportunityId,
                            CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                            ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId
                        }, false);
                    }
                    else
                    {
                        // The new sought vehicle is tied to this opportunity and its child
                        // company, and flagged active, primary and just added.
                        SoughtVehicle vehicleToAdd = vehicle.ConvertToSoughtVehicle();
                        vehicleToAdd.OpportunityId = Opportunity.id;
                        vehicleToAdd.ChildCompanyId = Opportunity.ChildCompanyId;
                        vehicleToAdd.IsActive = true;
                        vehicleToAdd.VehicleJustAdded = true;
                        vehicleToAdd.IsPrimaryVehicle = true;

                        // Save to DB
                        if (await virtualLotEndpoint.PostAsync(vehicleToAdd, false) != null)
                        {
                            // A successful save means the opportunity now has at least one
                            // sought vehicle.
                            IsStepCompleted = true;
                            Logger.LogEvent(
                                SoughtVehicleLoggingInfo.CreateAmplitudeEvent(
                                        LoggingCustomer, LoggingOpptyId, LoggingOppty,
                                        vehicleToAdd,
                                        SoughtVehicleLoggingInfo.EventTypes.Update
                                    ));
                        }
                    }

                    // The row's tick is flipped directly, because GetOpportunityData below does
                    // not run CheckOpptyVehicles.
                    vehicle.IsInInventory = !vehicle.IsInInventory;

                    await GetOpportunityData();
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                                     e, Logger.CallerFullName(GetType(), nameof(AddRemoveVehicleClicked)),
                                     string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the opportunity data")));
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Maps the vehicle onto a RichTextVehicle, sends it through MessagingCenter under the
        /// RichTextMessage key, addressed with previousPageContextId, and closes this page.
        /// previousPageContextId must have a value, or .Value throws.
        /// </summary>
        public async void InsertRichTextClicked(InventorySearchTrimmed vehicle)
        {
            RichTextVehicle richTextVehicle = new RichTextVehicle();
            vehicle.MapTo(richTextVehicle);

            MessagingCenter.Send(new RichTextMessage(
                                     previousPageContextId.Value,
                                     RichTextMessage.CommandTypes.SelectProduct)
            {
                CommandArgs = richTextVehicle
            } , "RichTextMessage");

            await base.NavigationService.PopPage();
        }

        /// <summary>
        /// Closes this page and hands the vehicle back in SelectVehiclePageModel.ReturnArgs as the
        /// pop's return data.
        /// </summary>
        public async void eBrochureVehicleSelected(InventorySearchTrimmed vehicle)
        {
            SelectVehiclePageModel.ReturnArgs returnArgs = new SelectVehiclePageModel.ReturnArgs
            {
                SelectedVehicle = vehicle
            };

            await base.NavigationService.PopPage(returnArgs);
        }

        /// <summary>
        /// Shows all of OriginalInventory without filtering and resets prices and every list. It
        /// turns off the saved filter's preticks, re-marks opportunity vehicles across the whole
        /// list, and reruns the search with an empty string, so MatchedInventory holds all of
        /// Inventory.
        /// </summary>
        private void ResetInventoryClicked()
        {
            IsLoadingData = true;

            isFilterFromGreetIsCleared = true;

            Inventory.Reset(OriginalInventory);
            LowPrice = 0;
            HighPrice = 150;
            MinValue = 0;
            MaxValue = 250;
            ResetAllFilterSelection();
            CheckOpptyVehicles();
            SearchString = "";
            SearchInventory();
            IsLoadingData = false;
        }

        /// <summary>
        /// Cache updates cause no change on this page.
        /// </summary>
        protected override void CachedObjectUpdated(object result)
        {
        }
        #endregion

        #region Selectable Filter Methods
        /// <summary>
        /// Empties the model list, then rebuilds the types, which rebuild categories, makes and
        /// models in turn, and finally the dealer list. The type list reads NorsaLinSearchFilter,
        /// so the filter must be loaded first.
        /// </summary>
        public void ResetAllFilterSelection()
        {
            VehicleModels.Clear();
            ResetInventoryTypes();
            ResetSharedCompanies();
        }

        /// <summary>
        /// VehicleConditionId sets the New and Used ticks: 2 ticks both, 0 ticks New, 1 ticks Used,
        /// and other values leave both unticked. Pipeline and Ez Transfer are added unticked for
        /// the matching brand, and Generic appears only when some stock has Status Generic. If a
        /// step throws, the items built so far still replace the list and the category chain still
        /// runs.
        /// </summary>
        private void ResetInventoryTypes()
        {
            List<SelectableItem> Items = new List<SelectableItem>();

            try
            {
                #region NewUsedBoth Filter based on Preferences

                if (NorsaLinSearchFilter.VehicleConditionId == 2) // Both
                {
                    // New list with both options selected.
                    Items.Add(new SelectableItem("New Vehicles", true, InventoryTypesSelectionChangedCommand));
                    Items.Add(new SelectableItem("Used Vehicles", true, InventoryTypesSelectionChangedCommand));
                }
                else
                {
                    // If NU_B filter is set to neither New or Used, set both to false.
                    if (NorsaLinSearchFilter.VehicleConditionId == 3)
                    {
                        Items.Add(new SelectableItem("New Vehicles", false, InventoryTypesSelectionChangedCommand));
                        Items.Add(new SelectableItem("Used Vehicles", false, InventoryTypesSelectionChangedCommand));
                    }

                    // Determine if the NU_B filter was set to New.
                    if (NorsaLinSearchFilter.VehicleConditionId == 0)
                        Items.Add(new SelectableItem("New Vehicles", true, InventoryTypesSelectionChangedCommand));
                    else
                        Items.Add(new SelectableItem("New Vehicles", false, InventoryTypesSelectionChangedCommand));

                    // Determine if the NU_B filter was set to Used.
                    if (NorsaLinSearchFilter.VehicleConditionId == 1)
                        Items.Add(new SelectableItem("Used Vehicles", true, InventoryTypesSelectionChangedCommand));
                    else
                        Items.Add(new SelectableItem("Used Vehicles", false, InventoryTypesSelectionChangedCommand));

                }

                // Check the brand. If it matches, add additional filters for specific searches.
                if(ClientService.CurrentUser.ImpersonatedCompany.BrandId == BraneRen_Brand_Id)
                {
                    // Add Pipeline and EzTranser filters 
                    Items.Add(new SelectableItem("Pipeline", false, InventoryTypesSelectionChangedCommand));
                    Items.Add(new SelectableItem("Ez Transfer", false, InventoryTypesSelectionChangedCommand));
                    
                }

                // Determine if there were any items found that are Generic, by checking all inventory. 
                if (OriginalInventory.Where(x => x.Status == "Generic").Count() > 0)
                    Items.Add(new SelectableItem("Generic", false, InventoryTypesSelectionChangedCommand));

                #endregion
            }
            catch(Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    e, Logger.CallerFullName(GetType(), nameof(ResetInventoryTypes)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "Reset Inventory Types Exeption")));
            }
            InventoryTypes.Reset(Items);
            ResetVehicleCategories();
        }

        /// <summary>
        /// A type change rebuilds categories and, through them, makes and models; the stock itself
        /// is refiltered only on Apply.
        /// </summary>
        private void InventoryTypesSelectionChanged(SelectableItem item)
        {
            ResetVehicleCategories();
        }

        /// <summary>
        /// Builds the make list from stock that passes the type, price and category choices, so it
        /// offers only makes that can still match. Each entry pairs the name with its MakeId in
        /// ExtraData. Deduplication compares whole pairs, so one name under two ids appears twice,
        /// and the list is sorted by name. All makes start unticked except the saved filter's
        /// MakeId, until the filters are cleared.
        /// </summary>
        private void ResetVehicleMakes()
        {
            try
            {
                if (OriginalInventory != null && OriginalInventory.Count() > 0)
                {

                    #region Filtering with the vehicle types

                    List<KeyValuePair<string, int>> Makes = new List<KeyValuePair<string, int>>();
                    SmartCollection<InventorySearchTrimmed> temporaryInventory = new SmartCollection<InventorySearchTrimmed>(OriginalInventory);

                    // Unless New and Used are both ticked, stock is narrowed to the one ticked.
                    if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() == null || InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() == null)
                    {
                        // New alone keeps anything not typed U, so vehicles with other type codes
                        // stay listed; Used alone keeps only U.
                        if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType != "U").ToList());
                        }
                        if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "U").ToList());
                        }
                    }
                    if (InventoryTypes.Where(f => f.Key.Contains("Generic") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Status == "Generic").ToList());
                    }

                    // Pipeline and Ez Transfer restart from OriginalInventory and replace the New,
                    // Used and Generic narrowing; with both ticked, Ez Transfer wins because it
                    // runs last.
                    if (InventoryTypes.Where(f => f.Key.Contains("Pipeline") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(OriginalInventory.Where(f => f.IsPipeline).ToList());
                    }

                    if (InventoryTypes.Where(f => f.Key.Contains("Ez Transfer") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(OriginalInventory.Where(f => f.IsEzTransfer).ToList());
                    }

                    if (LowPrice > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Price >= LowPrice * 1000).ToList());
                    }

                    if (HighPrice > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Price <= HighPrice * 1000).ToList());
                    }

                    List<string> SelectedCategories = VehicleCategories.Where(v => v.Value).Select(v => v.Key).ToList();
                    if (SelectedCategories != null && SelectedCategories.Count() > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => SelectedCategories.Contains(f.ModelClass)).ToList());
                    }

                    Makes = temporaryInventory.Select(mo => new KeyValuePair<string, int>(mo.Make, mo.MakeId)).ToList();

                    #endregion

                    if (Makes != null || Makes.Count() > 0)
                    {
                        // Example: stock with Ford/12, Ford/12 and Kia/30 gives two entries, Ford
                        // then Kia.
                        Makes = Makes.Distinct().ToList();

                        IEnumerable<SelectableItem> items = Makes.OrderBy(mn => mn.Key).Select(mn => new SelectableItem(mn.Key, false, mn.Value, InventoryVehicleMakesSelectionChangedCommand));

                        VehicleMakes = new SmartCollection<SelectableItem>(items);
                    }

                    if (NorsaLinSearchFilter != null && NorsaLinSearchFilter.MakeId != 0 && !isFilterFromGreetIsCleared)
                    {
                        // ExtraData holds the MakeId set above, so the saved filter's make is
                        // found by id, not by name.
                        SelectableItem vehicleMake = VehicleMakes.Where(f => (int)f.ExtraData == NorsaLinSearchFilter.MakeId).FirstOrDefault();
                        if (vehicleMake != null)
                        {
                            vehicleMake.Value = true;
                        }
                    }
                }
                ResetVehicleModels();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ResetVehicleMakes)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "reset the vehicle makes")));
            }
        }

        /// <summary>
        /// A make tick rebuilds only the models, so the model list narrows to the ticked makes and
        /// its own ticks reset.
        /// </summary>
        private void VehicleMakesSelectionChanged(SelectableItem item)
        {
            ResetVehicleModels();
        }

        /// <summary>
        /// Builds the model list like the make list, but also narrows by the ticked makes, matched
        /// by name. It lists model names alone, deduplicated and sorted. The saved filter's model
        /// text preticks the first model that contains it, ignoring case: with Civic saved and
        /// models Civic and Civic Si, Civic is ticked.
        /// </summary>
        private void ResetVehicleModels()
        {
            try
            {
                if (OriginalInventory != null && OriginalInventory.Count() > 0)
                {

                    #region Filtering with the vehicle types

                    SmartCollection<InventorySearchTrimmed> temporaryInventory = new SmartCollection<InventorySearchTrimmed>(OriginalInventory);

                    // Unless New and Used are both ticked, stock is narrowed to the one ticked.
                    if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() == null || InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() == null)
                    {
                        if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType != "U").ToList());
                        }
                        if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "U").ToList());
                        }
                    }
                    if (InventoryTypes.Where(f => f.Key.Contains("Generic") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Status == "Generic").ToList());
                    }

                    if (InventoryTypes.Where(f => f.Key.Contains("Pipeline") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(OriginalInventory.Where(f => f.IsPipeline).ToList());
                    }

                    if (InventoryTypes.Where(f => f.Key.Contains("Ez Transfer") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(OriginalInventory.Where(f => f.IsEzTransfer).ToList());
                    }

                    if (LowPrice > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Price >= LowPrice * 1000).ToList());
                    }

                    if (HighPrice > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Price <= HighPrice * 1000).ToList());
                    }

                    List<string> SelectedCategories = VehicleCategories.Where(v => v.Value).Select(v => v.Key).ToList();
                    if (SelectedCategories != null && SelectedCategories.Count() > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => SelectedCategories.Contains(f.ModelClass)).ToList());
                    }

                    List<string> SelectedMakes = VehicleMakes.Where(f => f.Value).Select(f => f.Key).ToList();

                    if (SelectedMakes != null && SelectedMakes.Count() > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => SelectedMakes.Contains(f.Make)).ToList());
                    }

                    List<string> Models = new List<string>();

                    Models = temporaryInventory.Select(f => f.Model).ToList();

                    #endregion

                    if (Models != null || Models.Count() > 0)
                    {
                        Models = Models.Distinct().ToList();

                        IEnumerable<SelectableItem> items = Models.OrderBy(mn => mn).Select(mn => new SelectableItem(mn, false, InventoryVehicleModelsSelectionChangedCommand));

                        VehicleModels = new SmartCollection<SelectableItem>(items);
                    }

                    if (NorsaLinSearchFilter != null && !string.IsNullOrEmpty(NorsaLinSearchFilter.Model) && !isFilterFromGreetIsCleared)
                    {
                        SelectableItem vehicleModel = VehicleModels.Where(f => f.Key.ToUpper().Contains(NorsaLinSearchFilter.Model.ToUpper())).FirstOrDefault();
                        if (vehicleModel != null)
                        {
                            vehicleModel.Value = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ResetVehicleModels)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "reset the vehicle models")));
            }
        }

        /// <summary>
        /// Model ticks take effect only when the filters are applied.
        /// </summary>
        private void VehicleModelsSelectionChanged(SelectableItem item)
        {
        }

        /// <summary>
        /// Category names are the ModelClass values of stock that passes the type and price
        /// choices. They are deduplicated in first-seen order, not sorted, so after a plain fetch
        /// the classes of the highest-Age vehicles come first. Every category starts unticked, so a
        /// price or type change drops category ticks. Makes and then models are rebuilt afterwards.
        /// </summary>
        private void ResetVehicleCategories()
        {
            try
            {
                if (OriginalInventory != null && OriginalInventory.Count() > 0)
                {
                    SmartCollection<InventorySearchTrimmed> temporaryInventory = new SmartCollection<InventorySearchTrimmed>(OriginalInventory);

                    // Unless New and Used are both ticked, stock is narrowed to the one ticked.
                    if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() == null || InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() == null)
                    {
                        if (InventoryTypes.Where(f => f.Key.Contains("New") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType != "U").ToList());
                        }
                        if (InventoryTypes.Where(f => f.Key.Contains("Used") && f.Value).FirstOrDefault() != null)
                        {
                            temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "U").ToList());
                        }
                    }
                    if (InventoryTypes.Where(f => f.Key.Contains("Generic") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Status == "Generic").ToList());
                    }

                    if (InventoryTypes.Where(f => f.Key.Contains("Pipeline") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(OriginalInventory.Where(f => f.IsPipeline).ToList());
                    }

                    if (InventoryTypes.Where(f => f.Key.Contains("Ez Transfer") && f.Value).FirstOrDefault() != null)
                    {
                        temporaryInventory.Reset(OriginalInventory.Where(f => f.IsEzTransfer).ToList());
                    }

                    if (LowPrice > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Price >= LowPrice * 1000).ToList());
                    }

                    if (HighPrice > 0)
                    {
                        temporaryInventory.Reset(temporaryInventory.Where(f => f.Price <= HighPrice * 1000).ToList());
                    }

                    if (temporaryInventory != null || temporaryInventory.Count() > 0)
                    {
                        IEnumerable<SelectableItem> items = temporaryInventory.Select(f => f.ModelClass).Distinct().ToList().Select(mn => new SelectableItem(mn, false, InventoryVehicleCategoriesSelectionChangedCommand));

                        VehicleCategories = new SmartCollection<SelectableItem>(items);
                    }
                }

                ResetVehicleMakes();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ResetVehicleCategories)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "reset the vehicle categories")));
            }
        }

        /// <summary>
        /// A category tick rebuilds makes, which then rebuild models.
        /// </summary>
        private void VehicleCategoriesSelectionChanged(SelectableItem item)
        {
            ResetVehicleMakes();
        }

        /// <summary>
        /// Builds the dealer list only when there is stock and more than one shared company;
        /// HasSharedCompanies is set true here and never set false in this class. The user's
        /// current child company starts ticked: with companies 10 and 11 and child company 11, only
        /// 11 is ticked.
        /// </summary>
        private void ResetSharedCompanies()
        {
            if (OriginalInventory != null && OriginalInventory.Count() > 0 && SharedInventoryCompanies != null && SharedInventoryCompanies.Count > 1)
            {
                HasSharedCompanies = true;

                List<SelectableItem> items = SharedInventoryCompanies.Select(x => new SelectableItem(
                        x.Company,
                        x.CompanyId == ClientService.CurrentUser.CurrentChildCompanyId,
                        x,
                        InventoryDealersSelectionChangedCommand)
                    ).ToList();

                SharedCompanies.Reset(items);
            }
        }

        /// <summary>
        /// Dealer ticks take effect only when the filters are applied.
        /// </summary>
        private void DealersSelectionChanged(SelectableItem item)
        {
        }
        #endregion



        /// <summary>
        /// Builds a new filter from stock. If any vehicle has type N, New is preticked and the
        /// prices span the new stock; otherwise Used is preticked and the prices span the used
        /// stock. Example: new stock priced 20000 to 65000 gives LowPrice 20 and HighPrice 65.
        /// MaxValue is the top price of all stock in thousands.
        /// </summary>
        private void UseDefaultFilterSettings()
        {
            NorsaLinSearchFilter greetFilter = new NorsaLinSearchFilter();
            MinValue = 0;
            MaxValue = (int)OriginalInventory.OrderByDescending(x => x.Price).ToList().FirstOrDefault().Price / 1000;
            SmartCollection<InventorySearchTrimmed> temporaryInventory = new SmartCollection<InventorySearchTrimmed>(OriginalInventory);
            if (OriginalInventory.Where(f => f.VehicleType == "N").FirstOrDefault() != null)
            {
                greetFilter.NewUsedBoth = NewUsedBoth.New;
                greetFilter.VehicleConditionId = 0;
                // Assigning the filter runs its setter, which sets the prices from the new filter;
                // the two lines below then overwrite them with the stock's range, so they must
                // come after it.
                NorsaLinSearchFilter = greetFilter;
                temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType != "U").ToList());
                temporaryInventory.Reset(temporaryInventory.Where(f => f.VehicleType == "N").ToList());
                LowPrice = temporaryInventory.OrderBy(x => x.Price).ToList().FirstOrDefault().Price / 1000;
                HighPrice = temporaryInventory.OrderByDescending(x => x.Price).ToList().FirstOrDefault().Price / 1000;
            }
            else
            {
                greetFilter.NewUsedBoth = NewUsedBoth.Both;
                greetFilter.VehicleConditionId = 1;
                NorsaLinSearchFilter = greetFilter;
                temporaryInventory.Reset(OriginalInventory.Where(f => f.VehicleType == "U").ToList());
                temporaryInventory.Reset(temporaryInventory.Where(f => f.VehicleType == "U").ToList());
                LowPrice = temporaryInventory.OrderBy(x => x.Price).ToList().FirstOrDefault().Price / 1000;
                HighPrice = temporaryInventory.OrderByDescending(x => x.Price).ToList().FirstOrDefault().Price / 1000;
            }
        }

        /// <summary>
        /// Opens vehicle details for the clicked vehicle by id, VIN and stock number, passing the
        /// opportunity and customer when they are set. A parameter that is not an
        /// InventorySearchTrimmed makes the property reads throw, and the exception is logged.
        /// </summary>
        private async void ViewVehicleClicked(object obj)
        {
            try
            {
                InventorySearchTrimmed inventorySearchTrimmedVehicle = obj as InventorySearchTrimmed;
                VehicleDetailsParameters parameters = new VehicleDetailsParameters();

                if (Opportunity != null)
                {
                    parameters.Opportunity = Opportunity;
                }

                if (Customer != null)
                {
                    parameters.Customer = Customer;
                }

                parameters.VehicleId = inventorySearchTrimmedVehicle.id;
                parameters.VIN = inventorySearchTrimmedVehicle.Vin;
                parameters.StockNumber = inventorySearchTrimmedVehicle.StockNumber;

                await base.NavigationService.PushPage(PageModelHelper
                                                   .ResolvePageModel<VehicleDetailsPageModel, VehicleDetailsParameters>(parameters, true));

            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                                e, Logger.CallerFullName(GetType(), nameof(ViewVehicleClicked)),
                                string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "View trade vehicle")));
            }
        }

        #region Additional classes
        /// <summary>
        /// Start-up data for the page. Prospect wins over Customer when both are set, and
        /// PreviousPage with PreviousPageContextId tells the page where it was opened from and
        /// where a rich text selection is sent.
        /// </summary>
        public class PageContext
        {
            public ALNOVIACustomer Customer { get; set; }
            public Prospect Prospect { get; set; }
            public Constants.PageTypes PreviousPage { get; set; }
            public Guid? PreviousPageContextId { get; set; }
        }
        #endregion
    }
}
