/*
 * Backs the customer details screen. InitializeData takes a customer or a trimmed customer, stores
 * the customer id as page context and starts LoadData. LoadData fetches the customer first. It
 * then loads the opportunity, profile answers and positions together, and after those the
 * relationships, history, sales team, activities and test drives together. Results go into
 * properties and SmartCollections that raise change notifications. IsCustomerLoaded and
 * IsOpptyLoaded together enable the guarded buttons through RaiseButtonsCanExecute. Click handlers
 * push pages or popups with the current Customer and Opportunity, and a few write to endpoints
 * (sales team, call-center flag, co-buyer swap or delete) and then reload what they changed.
 */
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using ExceptionMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Plugin.DeviceInfo;


namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Page model for one customer. Its identity in navigation comparisons is the CustomerId stored
    /// in PageContext, not the page instance.
    /// </summary>
    public class CustomerDetailsPageModel : DataAwarePageModel
    {
        #region Arg Classes
        /// <summary>
        /// Accepted by InitializeData. Customer's id is used before TrimmedCustomer's CustomerId.
        /// SourcePage only chooses which analytics event name is logged.
        /// </summary>
        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }
            public TrimmedCustomer TrimmedCustomer { get; set; }
            public Constants.PageTypes SourcePage { get; set; }
        }

        /// <summary>
        /// Stored through SetContext in InitializeData and read back in IsContextEqual, so two
        /// pages for the same customer id compare as equal.
        /// </summary>
        public class PageContext
        {
            public long? CustomerId { get; set; }
        }
        #endregion
        
        #region Fields
        /// <summary>
        /// Each endpoint is created once in the constructor from ClientService by route name.
        /// relationshipsByCustomerEndpoint reads a customer's relationships, while
        /// relationshipsEndpoint is only used here to delete one.
        /// </summary>
        private IEndpointService<ALNOVIACustomer> customerEndpoint = null;
        private IEndpointService<ActivityHistory> activityHistoryEndpoint = null;
        private IEndpointService<SalesPerson> employeeEndpoint = null;
        private IEndpointService<TestDriveSummary> testDriveEndpoint = null;
        private IEndpointService<Position> positionEndpoint = null;
        private IEndpointService<CustomerProfileAnswer> customerAnswersEndpoint = null;
        private IEndpointService<CustomerHistory> customerHistoryEndpoint = null;
        private IEndpointService<InventoryItem> inventoryItemEndpoint = null;
        private IEndpointService<CustomerRelationship> relationshipsByCustomerEndpoint = null;
        private IEndpointService<CustomerRelationship> relationshipsEndpoint = null;
        /// <summary>
        /// Used only by the co-buyer swap. Other opportunity reads and writes go through
        /// OpportunityQuery.
        /// </summary>
        private IEndpointService<Opportunity> opportunityEndpoint = null;
        private ICommand addSelfCommand = null;
        private ICommand addOpptyCommand = null;
        private ICommand currentActivitiesClickedCommand = null;
        private ICommand previousActivitiesClickedCommand = null;
        private ICommand numberClickedCommand = null;
        private ICommand emailClickedCommand = null;
        private ICommand viewVehicleCommand = null;
        /// <summary>
        /// Kept as ExtendedCommand rather than ICommand so ChangeCanExecute can be called on them.
        /// Four of these five, all but windowStickerCommand, are refreshed in
        /// RaiseButtonsCanExecute.
        /// </summary>
        private ExtendedCommand virtualLotClickCommand = null;
        private ExtendedCommand editCustomerClickCommand = null;
        private ExtendedCommand addMediaClickedCommand = null;
        private ExtendedCommand addTradeInClickCommand = null;
        private ExtendedCommand windowStickerCommand = null;
        private ALNOVIACustomer customer = null;
        private Opportunity opportunity = null;
        /// <summary>
        /// Id used by every load query. It is set in InitializeData from the init args and in
        /// ReturnData from Customer.id, and stays null when neither init arg carries an id.
        /// </summary>
        private long? customerId = null;
        private bool currentActivitiesVisible = false;
        /// <summary>
        /// isPrimaryDataLoaded needs both flags true, and that combined value enables the guarded
        /// buttons and the add-self and add-opportunity bindings.
        /// </summary>
        private bool isCustomerLoaded = false;
        private bool isOpptyLoaded = false;
        private List<CustomerRelationship> customerRelationships = null;
        private TaskOpportunity selectedTaskOpportunity = null;
        private string virtualLotButtonText = null;
        private bool hasCustHistory = false;
        private bool opportunityNotCompleted = false;
        private bool activeCustomer = false;
        private SmartCollection<TestDriveSummaryRowModel> testDrives = null;
        private bool canEditCallCenter = false;
        #endregion

        #region Properties
        /// <summary>
        /// Each command property raises a change notification on set, so a binding sees the command
        /// built in the constructor and later the null assigned in Dispose.
        /// </summary>
        public ICommand AddSelfCommand
        {
            get { return addSelfCommand; }
            set
            {
                addSelfCommand = value;
                RaisePropertyChanged(() => AddSelfCommand);
            }
        }

        public ICommand AddOpptyCommand
        {
            get { return addOpptyCommand; }
            set
            {
                addOpptyCommand = value;
                RaisePropertyChanged(() => AddOpptyCommand);
            }
        }

        public ICommand CurrentActivitiesClickedCommand
        {
            get { return currentActivitiesClickedCommand; }
            set
            {
                currentActivitiesClickedCommand = value;
                RaisePropertyChanged(() => CurrentActivitiesClickedCommand);
            }
        }

        public ICommand PreviousActivitiesClickedCommand
        {
            get { return previousActivitiesClickedCommand; }
            set
            {
                previousActivitiesClickedCommand = value;
                RaisePropertyChanged(() => PreviousActivitiesClickedCommand);
            }
        }

        public ICommand NumberClickedCommand
        {
            get { return numberClickedCommand; }
            set
            {
                numberClickedCommand = value;
                RaisePropertyChanged(() => NumberClickedCommand);
            }
        }

        public ICommand EmailClickedCommand
        {
            get { return emailClickedCommand; }
            set
            {
                emailClickedCommand = value;
                RaisePropertyChanged(() => EmailClickedCommand);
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

        public ExtendedCommand VirtualLotClickCommand
        {
            get { return virtualLotClickCommand; }
            set
            {
                virtualLotClickCommand = value;
                RaisePropertyChanged(() => VirtualLotClickCommand);
            }
        }

        /// <summary>
        /// Get-only co-buyer commands built once in the constructor. Each handler casts its
        /// parameter to CustomerRelationship and ignores items without a Customer.
        /// AddCobuyerClicked is the exception and ignores its parameter.
        /// </summary>
        public ICommand ViewCobuyerClickedCommand { get; }
        public ICommand AddCobuyerClickedCommand { get; }
        public ICommand EditCobuyerClickedCommand { get; }
        public ICommand DeleteCobuyerClickedCommand { get; }
        public ICommand SwapCobuyerClickedCommand { get; }
        public ICommand CobuyerOptionsClickedCommand { get; }

        public ExtendedCommand EditCustomerClickCommand
        {
            get { return editCustomerClickCommand; }
            set
            {
                editCustomerClickCommand = value;
                RaisePropertyChanged(() => EditCustomerClickCommand);
            }
        }
        public ExtendedCommand AddMediaClickedCommand
        {
            get { return addMediaClickedCommand; }
            set
            {
                addMediaClickedCommand = value;
                RaisePropertyChanged(() => AddMediaClickedCommand);
            }
        }
        public ExtendedCommand AddTradeInClickCommand
        {
            get { return addTradeInClickCommand; }
            set
            {
                addTradeInClickCommand = value;
                RaisePropertyChanged(() => AddTradeInClickCommand);
            }
        }

        /// <summary>
        /// Get-only and built with ButtonCommandCanExecute, so it stays disabled until both the
        /// customer and the opportunity count as loaded.
        /// </summary>
        public ExtendedCommand AddVehicleClickedCommand { get; }

        public ExtendedCommand WindowStickerCommand
        {
            get { return windowStickerCommand; }
            set
            {
                windowStickerCommand = value;
                RaisePropertyChanged(() => WindowStickerCommand);
            }
        }

        

        public bool IsCustomerInventory { get { return false; } }
        /// <summary>
        /// Full activity list sorted by Order and replaced on each GetActivityHistoryData.
        /// CurrentActivities and PreviousActivities are filtered from it.
        /// </summary>
        public List<ActivityHistory> ActivityHistory { get; set; } 

        /// <summary>
        /// Setting either load flag re-evaluates the five guarded commands and the CanAddOppty and
        /// CanAddSelf bindings, because all of them depend on isPrimaryDataLoaded.
        /// </summary>
        public bool IsCustomerLoaded
        {
            get { return isCustomerLoaded; }
            set
            {
                isCustomerLoaded = value;
                RaisePropertyChanged("IsCustomerLoaded");
                RaiseButtonsCanExecute();
            }
        }

        public bool IsOpptyLoaded
        {
            get { return isOpptyLoaded; }
            set
            {
                isOpptyLoaded = value;
                RaisePropertyChanged("IsOpptyLoaded");
                RaiseButtonsCanExecute();
            }
        }

        /// <summary>
        /// A customer counts as a business only when Prefix is exactly "Business". That shows the
        /// business block instead of the contact block and makes AddressSize 4 instead of 2. A null
        /// Customer gives the contact layout with size 2.
        /// </summary>
        public bool ShowBusinessInfo { get { return Customer != null && Customer.Prefix == "Business" ? true : false; } }
        public bool ShowContactInfo { get { return Customer != null && Customer.Prefix == "Business" ? false : true; } }
        public int AddressSize { get { return Customer != null && Customer.Prefix == "Business" ? 4 : 2; } }
        /// <summary>
        /// Private guard shared by ButtonCommandCanExecute, CanAddSelf and CanAddOppty.
        /// </summary>
        private bool isPrimaryDataLoaded { get { return IsCustomerLoaded && IsOpptyLoaded; } }

        public List<CustomerRelationship> CustomerRelationships
        {
            get { return customerRelationships; }
            set
            {
                customerRelationships = value;
                RaisePropertyChanged("CustomerRelationships");
            }
        }

        public List<SalesPerson> Employees { get; set; }
        public SmartCollection<ActivityHistory> CurrentActivities { get; private set; }
        public SmartCollection<ActivityHistory> PreviousActivities { get; private set; }
        public SmartCollection<ActivityHistory> VisiblePreviousActivities { get; private set; }
        public SmartCollection<Position> Positions { get; private set; }
        public SmartCollection<CustomerProfileAnswer> CustomerAnswers { get; set; }

        /// <summary>
        /// Public backing field. Assigning it directly skips the change notification that the
        /// SalesTeamEmployees setter raises.
        /// </summary>
        public SmartCollection<SalesTeamEmployee> salesTeamEmployees = null;
        public SmartCollection<SalesTeamEmployee> SalesTeamEmployees
        {
            get { return salesTeamEmployees; }
            set
            {
                salesTeamEmployees = value;
                RaisePropertyChanged("SalesTeamEmployees");
            }
        }

        public SmartCollection<CustomerHistory> customerHistory = null;
        public SmartCollection<CustomerHistory> CustomerHistory
        {
            get { return customerHistory; }
            set
            {
                customerHistory = value;
                RaisePropertyChanged(() => CustomerHistory);
            }
        }

        public SmartCollection<TaskOpportunity> TaskOpportunities { get; set; }
        /// <summary>
        /// Picking an entry in the activity picker filters VisiblePreviousActivities to that
        /// entry's id. Setting null stores the null but leaves the previous filter's rows in place.
        /// </summary>
        public TaskOpportunity SelectedTaskOpportunity
        {
            get { return selectedTaskOpportunity; }
            set
            {
                selectedTaskOpportunity = value;
                if (value != null)
                {
                    SetVisiblePreviousActivities(value.id);
                }
                RaisePropertyChanged("SelectedTaskOpportunity");
            }
        }

        /// <summary>
        /// The setter also raises ShowBusinessInfo, ShowContactInfo and AddressSize, because all
        /// three read Prefix from this customer.
        /// </summary>
        public ALNOVIACustomer Customer
        {
            get { return customer; }
            set
            {
                customer = value;
                RaisePropertyChanged("Customer");
                RaisePropertyChanged("ShowBusinessInfo");
                RaisePropertyChanged("ShowContactInfo");
                RaisePropertyChanged("AddressSize");
            }
        }

        public Opportunity Opportunity
        {
            get { return opportunity; }
            set
            {
                opportunity = value;
                RaisePropertyChanged("Opportunity");
            }
        }

        public string VirtualLotButtonText
        {
            get { return virtualLotButtonText; }
            set
            {
                virtualLotButtonText = value;
                RaisePropertyChanged("VirtualLotButtonText");
            }
        }

        public int TaskOpptyId { get; set; }
        /// <summary>
        /// True only when the opportunity has a SoughtVehicle flagged VehicleSoughtSold. A missing
        /// opportunity or vehicle gives false.
        /// </summary>
        public bool WantedUnitSold
        {
            get
            {
                if (Opportunity == null)
                {
                    return false;
                }

                if (Opportunity.SoughtVehicle == null)
                {
                    return false;
                }

                if (Opportunity.SoughtVehicle != null && Opportunity.SoughtVehicle.VehicleSoughtSold)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Reads false when there is no customer. Setting a different value flips DoNotCall to the
        /// opposite and saves the customer in the background through UpdateCustomer; for example
        /// true to false sets DoNotCall to true. Setting the value it already has does nothing, so
        /// LoadData's assignment of Customer.CallCenter to itself causes no save.
        /// </summary>
        public bool CallCenter
        {
            get => Customer != null && Customer.CallCenter;
            set
            {
                if (Customer != null && value != Customer.CallCenter)
                {
                    Customer.CallCenter = value;
                    Customer.DoNotCall = !value;
                    RaisePropertyChanged("CallCenter");
                    UpdateCustomer();
                }
            }
        }
        public bool HasCustHistory
        {
            get { return hasCustHistory; }
            set
            {
                hasCustHistory = value;
                RaisePropertyChanged(() => HasCustHistory);
            }
        }

        /// <summary>
        /// Also raises AddTradeButtonVisible, which mirrors this flag. GetOpportunityData sets it
        /// true only for Active or Hot opportunities.
        /// </summary>
        public bool OpportunityNotCompleted
        {
            get { return opportunityNotCompleted; }
            set
            {
                opportunityNotCompleted = value;
                RaisePropertyChanged(() => OpportunityNotCompleted);
                RaisePropertyChanged("AddTradeButtonVisible");
            }
        }

        public bool ActiveCustomer
        {
            get { return activeCustomer; }
            set
            {
                activeCustomer = value;
                RaisePropertyChanged(() => ActiveCustomer);
            }
        }
        /// <summary>
        /// The current and previous tabs are exclusive, so one flag drives both. The picker can
        /// only appear on the previous tab.
        /// </summary>
        public bool CurrentActivitiesVisible
        {
            get { return currentActivitiesVisible; }
            set
            {
                currentActivitiesVisible = value;
                RaisePropertyChanged("CurrentActivitiesVisible");
                RaisePropertyChanged("PreviousActivitiesVisible");
                RaisePropertyChanged("ActivityPickerVisible");
            }
        }
        public bool PreviousActivitiesVisible { get { return !CurrentActivitiesVisible; } }
        /// <summary>
        /// Needs more than one TaskOpportunity, because a single deal gives nothing to choose. It
        /// is only re-raised when CurrentActivitiesVisible changes, not when TaskOpportunities
        /// changes.
        /// </summary>
        public bool ActivityPickerVisible
        {
            get { return !CurrentActivitiesVisible && TaskOpportunities != null && TaskOpportunities.Count > 1; }
        }
        public SmartCollection<TestDriveSummaryRowModel> TestDrives
        {
            get { return testDrives; }
            set
            {
                testDrives = value;
                RaisePropertyChanged("TestDrives");
            }
        }

        /// <summary>
        /// Wrappers written through Value: LoadTestDrives sets the two visibility flags and
        /// LoadCustomerQuestions sets the grid pairs.
        /// </summary>
        public AutoRaiseProperty<bool> NoTestDriveLabelVisible { get; set; }
        public AutoRaiseProperty<bool> TestDriveListVisible { get; set; }
        public AutoRaiseProperty<List<KeyValuePair<string, string>>> CustomerInformationLabelValueGrid { get; set; }

        /// <summary>
        /// Set once in the constructor from ClientService.HasPremium.
        /// </summary>
        public bool ShowingCustomerButton { get; set; }

        public bool AddTradeButtonVisible { get { return OpportunityNotCompleted; } }
        
        /// <summary>
        /// False until both loads finish. After that, OpptyRules decides from the current
        /// Opportunity.
        /// </summary>
        public bool CanAddSelf
        {
            get
            {
                if (!isPrimaryDataLoaded)
                {
                    return false;
                }
                return OpptyRules.CanAddSelfToSalesTeam(Opportunity);
            }
        }

        /// <summary>
        /// Once loaded, a customer with no opportunity can always start one. Otherwise a new one is
        /// offered only when OpptyRules reports the current one as not active.
        /// </summary>
        public bool CanAddOppty
        {
            get
            {
                if (!isPrimaryDataLoaded)
                {
                    return false;
                }

                if (Opportunity == null)
                {
                    return true;
                }
                return !OpptyRules.IsActive(Opportunity);
            }
        }

        /// <summary>
        /// Compares each team member's EmployeeId with the current user's id. A missing opportunity
        /// or team list makes the result null, and "== true" turns that into false.
        /// </summary>
        public bool IsOnTeam
        {
            get
            {
                return Opportunity?.SalesTeamEmployees?.Any(e => e.EmployeeId == ClientService?.CurrentUser?.CurrentUserId) == true;
            }
        }

        /// <summary>
        /// Raised by GetCustomerRelationships after it replaces the list, because the
        /// CustomerRelationships setter does not raise it.
        /// </summary>
        public bool RelationsHeaderVisible { get { return CustomerRelationships != null && CustomerRelationships.Count > 0; } }

        public bool CanEditCallCenter
        {
            get { return canEditCallCenter; }
            set
            {
                canEditCallCenter = value;
                RaisePropertyChanged("CanEditCallCenter");
            }
        }
        /// <summary>
        /// Uses "Unit" wording instead of "Vehicle" when the user has the Heavy_Equipment product.
        /// PrimaryVehicleTitleText below follows the same rule.
        /// </summary>
        public string QuickAddText
        {
            get
            {
                return UserRules.HasProduct("Heavy_Equipment") ? "Unit Quick Add" : "Vehicle Quick Add";
            }
        }
        public string PrimaryVehicleTitleText
        {
            get
            {
                return UserRules.HasProduct("Heavy_Equipment") ? "Primary Unit of Interest" : "Primary Vehicle of Interest";
            }
        }

        /// <summary>
        /// Same test as WantedUnitSold, read through the backing field.
        /// </summary>
        public bool VehicleSoughtSoldVisible
        {
            get
            {
                return opportunity?.SoughtVehicle?.VehicleSoughtSold == true;
            }
        }

        /// <summary>
        /// Re-raised in GetWindowSticker's finally block, so the view updates whether the URL
        /// lookup succeeded, failed or was skipped.
        /// </summary>
        public bool HasWindowSticker
        {
            get
            {
                return Opportunity?.SoughtVehicle?.HasWindowSticker == true;
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Builds every endpoint and command up front and creates the activity, team, position,
        /// history and picker collections, so the loaders fill existing objects. The page opens on
        /// the current-activities tab with the lot button labelled "View Lot".
        /// </summary>
        public CustomerDetailsPageModel()
        {
            Customer = null;
            Opportunity = null;
            positionEndpoint = ClientService.AppEndpoint<Position>("Positions");
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            testDriveEndpoint = ClientService.AppEndpoint<TestDriveSummary>("TestDrive");
            customerAnswersEndpoint= ClientService.AppEndpoint<CustomerProfileAnswer>("CustomerProfileAnswers");
            activityHistoryEndpoint = ClientService.AppEndpoint<ActivityHistory>("ActivityHistory");
            employeeEndpoint = ClientService.AppEndpoint<SalesPerson>("Employees");
            customerHistoryEndpoint = ClientService.AppEndpoint<CustomerHistory>("CustomerHistory");
            inventoryItemEndpoint = ClientService.AppEndpoint<InventoryItem>("InventoryItem");
            relationshipsByCustomerEndpoint = ClientService.AppEndpoint<CustomerRelationship>("Relationships/ByCustomerId");
            relationshipsEndpoint = ClientService.AppEndpoint<CustomerRelationship>("CustomerRelationships");
            opportunityEndpoint = ClientService.AppEndpoint<Opportunity>("Opportunities");
            // Commands given ButtonCommandCanExecute stay disabled until both the customer and the
            // opportunity count as loaded. RaiseButtonsCanExecute re-queries them.
            EditCustomerClickCommand = new ExtendedCommand(EditCustomerClick, ButtonCommandCanExecute);
            ViewCobuyerClickedCommand = new ExtendedCommand(ViewCobuyerClicked);
            EditCobuyerClickedCommand = new ExtendedCommand(EditCobuyerClicked);
            AddCobuyerClickedCommand = new ExtendedCommand(AddCobuyerClicked);
            DeleteCobuyerClickedCommand = new ExtendedCommand(DeleteCobuyerClicked);
            SwapCobuyerClickedCommand = new ExtendedCommand(SwapCobuyerClicked);
            CobuyerOptionsClickedCommand = new ExtendedCommand(CobuyerOptionsClicked);
            AddSelfCommand = new ExtendedCommand(AddSelfToSalesTeam);
            AddOpptyCommand = new ExtendedCommand(AddOppty);
            VirtualLotClickCommand = new ExtendedCommand(VirtualLotClicked, ButtonCommandCanExecute);
            CurrentActivitiesClickedCommand = new ExtendedCommand(CurrentActivitiesClicked);
            PreviousActivitiesClickedCommand = new ExtendedCommand(PreviousActivitiesClicked);
            // These two are typed commands. Their parameter is the tapped Phone or the tapped
            // email address string.
            NumberClickedCommand = new ExtendedCommand<Phone>(NumberClicked, null, true);
            AddMediaClickedCommand = new ExtendedCommand(AddMediaButtonClicked, ButtonCommandCanExecute);
            AddTradeInClickCommand = new ExtendedCommand(AddTradeInClicked, ButtonCommandCanExecute);
            EmailClickedCommand = new ExtendedCommand<string>(EmailClicked, "EmailClicked", false);
            ViewVehicleCommand = new ExtendedCommand(ViewVehicleClicked);
            AddVehicleClickedCommand = new ExtendedCommand(AddVehicleClicked, ButtonCommandCanExecute);
            WindowStickerCommand = new ExtendedCommand(ViewWindowSticker);
            ActivityHistory = new List<ActivityHistory>();
            CurrentActivities = new SmartCollection<ActivityHistory>();
            PreviousActivities = new SmartCollection<ActivityHistory>();
            VisiblePreviousActivities = new SmartCollection<ActivityHistory>();
            SalesTeamEmployees = new SmartCollection<SalesTeamEmployee>();
            Positions = new SmartCollection<Position>();
            CustomerHistory = new SmartCollection<CustomerHistory>();
            TaskOpportunities = new SmartCollection<TaskOpportunity>();
            CurrentActivitiesVisible = true;
            VirtualLotButtonText = "View Lot";
            ShowingCustomerButton = ClientService.HasPremium;
        }

        /// <summary>
        /// The IsDisposed check means a repeat call skips the release work, but base.Dispose still
        /// runs every time. Endpoints and collections are disposed and then nulled. Commands are
        /// only nulled.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    customerEndpoint?.Dispose();
                    activityHistoryEndpoint?.Dispose();
                    employeeEndpoint?.Dispose();
                    testDriveEndpoint?.Dispose();
                    positionEndpoint?.Dispose();
                    customerAnswersEndpoint?.Dispose();
                    inventoryItemEndpoint?.Dispose();
                    Employees?.Dispose();
                    CurrentActivities?.Dispose();
                    PreviousActivities?.Dispose();
                    Positions?.Dispose();
                    CustomerAnswers?.Dispose();
                    SalesTeamEmployees?.Dispose();
                    // Nulling Customer and Opportunity through their setters raises change
                    // notifications, including the three business-layout properties.
                    Customer?.Dispose();
                    Opportunity?.Dispose();
                    TestDrives?.Dispose();
                    NoTestDriveLabelVisible?.Dispose();
                    TestDriveListVisible?.Dispose();
                    CustomerInformationLabelValueGrid?.Dispose();
                    ActivityHistory?.Dispose();
                    customerEndpoint = null;
                    activityHistoryEndpoint = null;
                    employeeEndpoint = null;
                    testDriveEndpoint = null;
                    positionEndpoint = null;
                    customerAnswersEndpoint = null;
                    inventoryItemEndpoint = null;
                    Employees = null;
                    CurrentActivities = null;
                    PreviousActivities = null;
                    Positions = null;
                    CustomerAnswers = null;
                    SalesTeamEmployees = null;
                    Customer = null;
                    Opportunity = null;
                    TestDrives = null;
                    NoTestDriveLabelVisible = null;
                    TestDriveListVisible = null;
                    CustomerInformationLabelValueGrid = null;
                    ActivityHistory = null;
                    EditCustomerClickCommand = null;
                    VirtualLotClickCommand = null;
                    CurrentActivitiesClickedCommand = null;
                    PreviousActivitiesClickedCommand = null;
                    NumberClickedCommand = null;
                    AddMediaClickedCommand = null;
                    AddTradeInClickCommand = null;
                    EmailClickedCommand = null;
                    AddSelfCommand = null;
                    AddOpptyCommand = null;
                    WindowStickerCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two pages match when both are this type and carry the same CustomerId. Two pages without
        /// context also match. If only one has context, the missing side compares as a null id, so
        /// it matches a context whose CustomerId is null.
        /// </summary>
        public override bool IsContextEqual(BasePageModel comparePageModel)
        {
            if (!(comparePageModel is CustomerDetailsPageModel))
            {
                return false;
            }

            var thisPageContext = GetContext<PageContext>();
            var comparePageContext = comparePageModel.GetContext<PageContext>();

            if (thisPageContext == null && comparePageContext == null)
            {
                return true;
            }
            var customerId1 = thisPageContext?.CustomerId;
            var customer2 = comparePageContext?.CustomerId;

            return customerId1 == customer2;
        }

        #endregion

        /// <summary>
        /// Allows 80 per sought vehicle, or 100 without an opportunity; for example 3 vehicles give
        /// 240. The count is taken after GetOpportunityData removes IsAddVehicle entries, and that
        /// method raises this property.
        /// </summary>
        public int VehicleListHeight
        {
            get
            {
                if (Opportunity == null)
                {
                    return 100;
                }
                return Opportunity.SoughtVehicles.Count * 80;
            }
        }

        #region DataAwarePageModelMethods

        /// <summary>
        /// Pops the page and returns false when initData is not InitArgs. When neither arg gives an
        /// id, the page is popped and the method then goes on to store the context and start
        /// loading with a null id.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            InitArgs initArgs = initData as InitArgs;
            
            if (initArgs == null)
            {
                await NavigationService.PopPage();
                return false;
            }
            customerId = initArgs.Customer?.id ?? initArgs.TrimmedCustomer?.CustomerId;
            
            // Prospect search results log their own view event. Any other source logs the
            // customer-details view.
            string analyticsEvent = initArgs.SourcePage == Constants.PageTypes.ProspectSearchResult
                ? Constants.Logging.AmplitudeEvents.ViewProspectSearchResult
                : Constants.Logging.AmplitudeEvents.ViewCustomerDetails;
            
            
            if (!customerId.HasValue)
            {
                await NavigationService.PopPage();
            }

            SetContext(new PageContext { CustomerId = customerId });

            // A full customer passed in is shown at once, before GetCustomerData replaces it with
            // the fetched copy.
            if (initArgs.Customer != null)
            {
                Customer = initArgs.Customer;
            }

            // LoadData is started without being awaited, so this returns true while the loads are
            // still running. LoadData catches and logs its own exceptions.
            LoadData(analyticsEvent);
            return true;
        }

        /// <summary>
        /// Handles data returned from pages this one pushed. A scan list with at least one success
        /// opens the add-vehicle popup using the first successful barcode. A returned customer is
        /// written to the backing field without a notification. Whenever a Customer is present, its
        /// id becomes customerId and everything reloads without an analytics event.
        /// </summary>
        public override async Task<bool> ReturnData(object returnedData)
        {
            if (returnedData is List<BarCodeScanResult>)
            {
                var results = returnedData as List<BarCodeScanResult>;
                if (results.Any(r => r.Success))
                {
                    // VinUtility.Parse turns the raw barcode text into the VIN handed to the
                    // popup.
                    string vin = UtilsHelper.VinUtility.Parse(results.First(r => r.Success).BarCode);
                    AddVehicleWithScannedVin(vin);
                }
            }

            if (returnedData is ALNOVIACustomer customer)
            {
                this.customer = customer;
            }

            if (Customer != null)
            {
                customerId = Customer.id;
                LoadData();
            }

            return await Task.FromResult(true);
        }

        #region Event Handlers
        /// <summary>
        /// While the view is showing, a NoteSaved message reloads activity history. The
        /// subscription is removed in ViewIsDisappearing, so a hidden page does not react.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            MessagingCenter.Subscribe<Activity>(this, "NoteSaved", async (activity) => await GetActivityHistoryData());
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            RaisePropertyChanged(() => CanAddSelf);
            MessagingCenter.Unsubscribe<Activity>(this, "NoteSaved");
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Called from both load-flag setters. It refreshes all five commands built with
        /// ButtonCommandCanExecute, plus the two bool bindings computed from the same flags.
        /// </summary>
        private void RaiseButtonsCanExecute()
        {
            AddVehicleClickedCommand.ChangeCanExecute();
            EditCustomerClickCommand.ChangeCanExecute();
            AddMediaClickedCommand.ChangeCanExecute();
            VirtualLotClickCommand.ChangeCanExecute();
            AddTradeInClickCommand.ChangeCanExecute();
            RaisePropertyChanged(() => CanAddOppty);
            RaisePropertyChanged(() => CanAddSelf);
        }

        private bool ButtonCommandCanExecute()
        {
            return isPrimaryDataLoaded;
        }

        /// <summary>
        /// With no opportunity, nothing changes. Otherwise it makes one test-drive query per sought
        /// vehicle, by opportunity id and vehicle-sought id, and turns each returned summary into a
        /// row. The no-test-drive label starts visible and is hidden once at least one row exists;
        /// the list is shown whenever an opportunity is present.
        /// </summary>
        private async Task LoadTestDrives()
        {
            if (Opportunity != null)
            {
                NoTestDriveLabelVisible.Value = true;
                TestDriveListVisible.Value = true;
                // TestDrives is reset to empty first, so the copy into newList below starts empty
                // and rows from an earlier load are not carried over.
                TestDrives = new SmartCollection<TestDriveSummaryRowModel>();
                var newList = new List<TestDriveSummaryRowModel>();
                if (TestDrives != null)
                {
                    newList.AddRange(TestDrives);
                }
                // Rows get a deep copy instead of the live Customer instance. One copy is shared
                // by every row, while each row gets its own copy of its vehicle.
                var customerClone = UtilsHelper.DeepClone(Customer);
                foreach (var vec in Opportunity.SoughtVehicles)
                {
                    var tmStruct = new TestDriveQuery
                    {
                        OpportunityId = Opportunity.id,
                        VehicleSoughtId = vec.id
                    };
                    // Requests are awaited one after another, so three sought vehicles mean three
                    // sequential calls.
                    var tResponse =
                        await testDriveEndpoint.GetAsync(tmStruct, false);
                    if (tResponse.Results != null)
                    {
                        foreach (var tsm in tResponse.Results)
                        {
                            newList.Add(new TestDriveSummaryRowModel
                            {
                                Customer = customerClone,
                                OpptyId = Opportunity.id,
                                SoughtVehicle = UtilsHelper.DeepClone(vec),
                                Summary = tsm,
                                VehicleDescription = vec.VehicleModelLine,
                                VehicleLabel = vec.VehicleMake,
                                VehicleImageUrl = vec.ImageUrl
                            });
                        }
                    }
                }
                // Assigning a new collection raises TestDrives once with the full set of rows.
                TestDrives = new SmartCollection<TestDriveSummaryRowModel>(newList);
                if (TestDrives.Any())
                {
                    NoTestDriveLabelVisible.Value = false;
                }
            }
        }

        /// <summary>
        /// Runs the load in three waves. The customer fetch is awaited alone. Next come the loaders
        /// that only need customerId. Last come those that need the opportunity or positions. Also
        /// used for reloads from ReturnData and the co-buyer swap, which pass no analytics event.
        /// </summary>
        public async Task LoadData(string analyticsEvent = null)
        {
            //load up data
            try
            {
                // Flags start from data already held. A passed-in Customer with CompanyId above 0
                // counts as loaded, and an opportunity from an earlier load counts if its id is
                // positive. Otherwise the buttons stay disabled until the fetches below set the
                // flags.
                IsCustomerLoaded = Customer != null && Customer.CompanyId > 0 ? true : false;
                IsOpptyLoaded = Opportunity?.id > 0 ? true : false;
                // Permission to edit the call-center status is checked for the impersonated user.
                CanEditCallCenter = ServiceHelper.PermissionService.HavePermissionImpersonatedUser(RalvaRio.Util.ServiceInterfaces.Permissions.CanEditCallCenterStatus);
                await GetCustomerData();

                // Second wave: the opportunity, profile answers and positions only need
                // customerId, so they run at the same time.
                var tasks = new List<Task>
                {
                    GetOpportunityData(),
                    LoadCustomerQuestions(),
                    LoadPositions()
                };

                await Task.WhenAll(tasks);
                tasks.Clear();

                // Third wave, after the opportunity and positions exist. History excludes the
                // current deal's id, the sales team needs Opportunity and Positions, and
                // activities and test drives do nothing without an opportunity.
                tasks.Add(GetCustomerRelationships());
                tasks.Add(GetCustomerHistoryData());
                tasks.Add(GetSalesTeamData());
                tasks.Add(GetActivityHistoryData());
                tasks.Add(LoadTestDrives());

                await Task.WhenAll(tasks);
                
                // Assigns the customer's own flag, which the setter sees as no change, so this
                // re-save never happens here.
                CallCenter = Customer.CallCenter;

                // Analytics is logged only when the caller passes an event name, which
                // InitializeData does and reloads do not.
                if (!string.IsNullOrEmpty(analyticsEvent))
                {
                    var logEvent = OpptyEventLoggingInfo.CreateAmplitudeEvent(Customer, Opportunity?.id, Opportunity, analyticsEvent);
                    Logger.LogEvent(logEvent);
                }
            }
            catch (Exception e)
            {
                // Most loaders catch their own errors. This catch mainly receives failures from
                // LoadPositions, LoadCustomerQuestions, LoadTestDrives or the lines after the
                // waves. Task.WhenAll lets the failing wave finish, but later waves and the
                // analytics event are skipped.
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType())));
            }
        }

        /// <summary>
        /// Builds label and value pairs from non-blank answers, with question marks removed from
        /// the label; for example "Preferred color?" with "Blue" becomes ("Preferred color",
        /// "Blue"). The grid is replaced only when at least one pair exists, so an empty result
        /// leaves earlier pairs showing.
        /// </summary>
        private async Task LoadCustomerQuestions()
        {
            if (!customerId.HasValue)
                return;

            CustomerAnswersQuery answerQuery = new CustomerAnswersQuery()
            {
                customerId = customerId.Value
            };
            var answerResponse = await customerAnswersEndpoint.GetAsync(answerQuery, false);
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            if (answerResponse != null && answerResponse.Results != null)
            {
                var results = answerResponse.Results.Where(qa => !String.IsNullOrWhiteSpace(qa.Answer));
                foreach (CustomerProfileAnswer myAnswer in results)
                {
                    pairs.Add(new KeyValuePair<string, string>(myAnswer.Question.Replace("?", ""), myAnswer.Answer));
                }
            }
            if (pairs.Any())
            {
                CustomerInformationLabelValueGrid.Value = pairs;
            }
        }

        /// <summary>
        /// Drops positions whose code is PositionCodes.None. On a null or failed response the
        /// collection keeps its previous contents.
        /// </summary>
        private async Task LoadPositions()
        {
            var response = await positionEndpoint.GetAsync();
            if (response != null && !response.RequestFailed)
            {
                Positions.Reset(response.Results.Where(x => x.PositionCode != PositionCodes.None));
            }
        }

        /// <summary>
        /// Fetches by customerId. Whenever a response comes back, Customer is replaced with its
        /// Result and the customer counts as loaded. IsLoadingData is cleared after the catch, so
        /// it resets even when the call throws.
        /// </summary>
        private async Task GetCustomerData()
        {
            try
            {
                IsLoadingData = true;
                var response = await customerEndpoint.GetAsync(customerId);
                if (response != null)
                {
                    Customer = response.Result;
                    IsCustomerLoaded = true;
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the customer data")));
            }
            IsLoadingData = false;
        }
        
        /// <summary>
        /// Replaces the list only when a response with results arrives, so a failed call keeps the
        /// old relationships. It is also called after a relationship delete to refresh the list.
        /// </summary>
        private async Task GetCustomerRelationships()
        {
            try
            {
                var response = await relationshipsByCustomerEndpoint.GetAsync(customerId);
                if (response != null && response.Results != null)
                {
                    CustomerRelationships = new List<CustomerRelationship>(response.Results);
                    RaisePropertyChanged("RelationsHeaderVisible");
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), String.Format(ExceptionMessages.GenericExceptionFormat, "Get Customer History Data")));
            }
        }
        
        /// <summary>
        /// Loads every deal in the customer's history and feeds two lists. CustomerHistory leaves
        /// out the current deal and sets HasCustHistory from its count. TaskOpportunities keeps
        /// every deal for the picker.
        /// </summary>
        private async Task GetCustomerHistoryData()
        {
            try
            {
                var response = await customerHistoryEndpoint.GetAsync(new CustomerHistoryQuery() { CustomerId = customerId });
                if (response != null && response.Results != null)
                {
                    // The current deal is excluded from the history list, but it is kept in
                    // TaskOpportunities below. This lets the activity picker still select it. A
                    // customer without a current opportunity keeps every deal in the list.
                    CustomerHistory = new SmartCollection<CustomerHistory>(response.Results.Where(x => x.DealId != Opportunity?.id));
                    if (CustomerHistory.Count > 0)
                    {
                        HasCustHistory = true;
                    }
                    else
                    {
                        HasCustHistory = false;
                    }

                    // Each picker label is the formatted closed date, then Status, " - " and
                    // SubStatus; for example a deal with Status "Sold" and SubStatus "Delivered"
                    // reads "<date> Sold - Delivered".
                    var taskOpportunities = new List<TaskOpportunity>();
                    foreach (var item in response.Results)
                    {
                        taskOpportunities.Add(new TaskOpportunity
                        {
                            id = item.DealId,
                            DisplayName = item.FormattedClosedDate + " " + item.Status + " - " + item.SubStatus
                        });
                    }
                    // The picker entries are reset to these deals instead of appended, so a reload
                    // does not list a deal twice.
                    TaskOpportunities.Reset(taskOpportunities);
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "Get Customer History Data")));
            }
        }
        
        /// <summary>
        /// Opens the sticker URL in a web-view popup with PDF viewing, zoom and a loading
        /// indicator. On Android the stored URL goes into a GetPDF helper query appended to the
        /// client's default base URL. Other platforms use the stored URL as is. The URL comes from
        /// GetWindowSticker during the opportunity load.
        /// </summary>
        private async void ViewWindowSticker()
        {
            string windowStickerUrl = Opportunity.SoughtVehicle.WindowStickerUrl;
            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                var query = new HelperQuery { Method = HelperQuery.Methods.GetPDF, PDFUrl = windowStickerUrl };
                windowStickerUrl = RalvaRio.Util.Helpers.ServiceHelper.ClientService.DefaultBaseUrl + query.BuildUrl();
            }
            var popup = new WebViewPopupPage { Title = "Window Sticker" };
            var context = new WebViewPopupPageModel();
            popup.BindingContext = context;
            var args = new WebViewPopupPageModel.InitArgs
            {
                Url = windowStickerUrl,
                TitleBarText = "Window Sticker",
                IsPdfViewer = true,
                ZoomEnabled = true,
                ShowLoadingIndicator = true
            };
            // The model gets its arguments before the popup is pushed, so the URL and title are in
            // place when it appears.
            context.Init(args);
            await RalvaRio.Util.Helpers.ServiceHelper.NavigationService.PushPopUpPage(popup);
        }

        /// <summary>
        /// Looks up the window-sticker URL for the sought vehicle's VIN and stores it on that
        /// vehicle. Without a VIN it returns at once. A response that is not successful is turned
        /// into an exception so the catch logs it with the friendly message.
        /// </summary>
        private async Task GetWindowSticker()
        {
            var friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the window sticker url.");
            try
            {
                if (string.IsNullOrEmpty(Opportunity?.SoughtVehicle?.Vin))
                {
                    return;
                }

                var response = await inventoryItemEndpoint.GetAsync(new InventoryItemQuery
                {
                    VIN = Opportunity.SoughtVehicle.Vin,
                    ItemType = InventoryItem.ItemTypes.WindowStickerUrl
                });

                if (response?.Success != true)
                {
                    throw new Exception("There was an unknown server-side exception while trying to retrieve the window sticker url.");
                }

                if (response.Result != null)
                {
                    // A successful response with no Result leaves any existing URL unchanged.
                    Opportunity.SoughtVehicle.WindowStickerUrl = response.Result.Value;
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), friendlyErrorMessage, false));
            }
            finally
            {
                RaisePropertyChanged(() => HasWindowSticker);
            }
        }

        /// <summary>
        /// Fetches the customer's opportunity and publishes it together with the status flags. The
        /// sticker lookup and the dependent bindings follow. OpportunityQuery's store is cleared
        /// before every fetch, including reloads after a swap or a returned page.
        /// </summary>
        private async Task GetOpportunityData()
        {
            try
            {
                OpportunityQuery.ClearStore(null);
                var result = await OpportunityQuery.GetOpportunityAsync(customerId);
                if (result != null)
                {
                    // Only "Active" and "Hot" count as open and set both flags true. Any other
                    // status, including null, sets both false.
                    if (result.Status != "Active" && result.Status != "Hot")
                    {
                        OpportunityNotCompleted = false;
                        ActiveCustomer = false;
                    }
                    else
                    {
                        OpportunityNotCompleted = true;
                        ActiveCustomer = true;
                    }

                    if (result.SoughtVehicles != null)
                    {
                        // Entries flagged IsAddVehicle are removed before the opportunity is
                        // published, so the vehicle list, its height and the test-drive queries
                        // all skip them.
                        result.SoughtVehicles = result.SoughtVehicles.Where(x => x.IsAddVehicle == false).ToList();
                    }
                    Opportunity = result;

                    // The sticker lookup is awaited here, so LoadData's third wave also waits for
                    // it.
                    await GetWindowSticker();
                    RaisePropertyChanged(() => CallCenter);
                    RaisePropertyChanged(() => WantedUnitSold);
                    RaisePropertyChanged(() => VehicleListHeight);
                }
                else
                {
                    // A reload that finds no deal (after a swap gave it to the co-buyer) drops
                    // the one shown before.
                    Opportunity = null;
                    OpportunityNotCompleted = false;
                    ActiveCustomer = false;
                }

                // TaskOpptyId keeps its previous value when no opportunity comes back.
                if (Opportunity != null)
                {
                    TaskOpptyId = Opportunity.id;
                }
                // The opportunity counts as loaded even when none exists. That is what lets
                // CanAddOppty offer a new one.
                IsOpptyLoaded = true;
                RaisePropertyChanged(() => CanAddSelf);
                RaisePropertyChanged(() => IsOnTeam);
                RaisePropertyChanged(() => CanAddOppty);
            }
            catch (Exception e)
            {
                // After a failure IsOpptyLoaded is not set by this method, so the guarded buttons
                // stay as they were.
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the opportunity and/or vehicles of interest")));
            }
        }
        
        /// <summary>
        /// Fetches the activities for the current company, child company and customer. They are
        /// only used when the response succeeds and an opportunity is loaded, so a customer without
        /// an opportunity keeps the previous lists. Scheduled items become current activities, and
        /// Completed and Other items become previous ones.
        /// </summary>
        private async Task GetActivityHistoryData()
        {
            try
            {
                var response = await activityHistoryEndpoint.GetAsync(new ActivityHistoryQuery() { CompanyId = ClientService.CurrentUser.CurrentCompanyId, ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId, CustomerId = customerId });
                if (response?.Success == true && response.Results != null && Opportunity != null)
                {
                    ActivityHistory = response.Results.ToList();
                    // Sorting by Order once means the filtered lists below keep that order.
                    ActivityHistory = ActivityHistory.OrderBy(x => x.Order).ToList();
                    CurrentActivities.Reset(ActivityHistory.Where(x => x.Category == "Scheduled").OrderBy(x => x.Order));
                    foreach (var item in CurrentActivities)
                    {
                        // A current activity without an assignee shows who completed it instead.
                        if (string.IsNullOrEmpty(item.AssignedTo))
                        {
                            item.AssignedTo = item.CompletedBy;
                        }
                    }
                    PreviousActivities.Reset(ActivityHistory.Where(x => x.Category == "Completed" || x.Category == "Other"));
                    // Previous activities not tied to an opportunity (OpptyId 0) get a picker
                    // entry with id 0, which SetVisiblePreviousActivities matches against OpptyId
                    // 0.
                    if (PreviousActivities.Where(x => x.OpptyId == 0).Count() > 0)
                    {
                        TaskOpportunities.Add(new TaskOpportunity { id = 0, DisplayName = "Other Activity History" });
                    }
                    foreach (var item in PreviousActivities)
                    {
                        if (item.CompletedDate == DateTime.MinValue) // Otherwise, it'll show current date indicating task was just completed.
                        {
                            item.CompletedDate = item.ClosedDate;
                        }
                    }
                    // Selecting the current deal's entry applies the filter through the
                    // SelectedTaskOpportunity setter. If no entry has that id, the selection
                    // becomes null and the visible list keeps its old rows. With an empty picker,
                    // the list is filtered to the current deal directly.
                    if (TaskOpportunities.Count > 0)
                    {
                        SelectedTaskOpportunity = TaskOpportunities.FirstOrDefault(x => x.id == Opportunity.id);
                    }
                    else
                    {
                        SetVisiblePreviousActivities(Opportunity.id);
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the activity history")));
            }
        }

        /// <summary>
        /// Shows the previous activities of one opportunity id; for example id 0 shows the
        /// activities with no opportunity.
        /// </summary>
        private void SetVisiblePreviousActivities(int opptyId)
        {
            VisiblePreviousActivities.Reset(PreviousActivities.Where(x => x.OpptyId == opptyId));
        }

        /// <summary>
        /// Builds the displayed team from the opportunity's member list. Each member's name is
        /// fetched in turn, and the position is resolved from Positions loaded in the previous
        /// wave. A member whose employee request fails is left out. The whole collection is
        /// replaced at the end.
        /// </summary>
        private async Task GetSalesTeamData()
        {
            if (Opportunity != null)
            {
                //this is live, but actually getting the sales team data every time would slow down the query
                //so we're only going to get sales teams member's name and save the position
                try
                {
                    List<SalesTeamEmployee> temp = new List<SalesTeamEmployee>();
                    foreach (var employee in Opportunity.SalesTeamEmployees)
                    {
                        var response = await employeeEndpoint.GetAsync(employee.EmployeeId);
                        if (response != null && !response.RequestFailed)
                        {
                            Position position = PositionRules.GetPosition(Positions.ToList(), employee.PositionCode, employee.EmployeeId);
                                // IsOpportunityPrimary marks the member whose id matches the
                                // opportunity's primary salesperson. IsPositionPrimary is copied
                                // from the member record.
                                temp.Add(new SalesTeamEmployee 
                                { 
                                    EmployeeId = employee.EmployeeId, 
                                    EmployeeName = response.Result?.FullName, 
                                    PositionCode = employee.PositionCode, 
                                    Position = position, 
                                    IsOpportunityPrimary = employee.EmployeeId == Opportunity.PrimarySalespersonId, 
                                    IsPositionPrimary = employee.IsPositionPrimary 
                                });
                        }
                    }
                    SalesTeamEmployees = new SmartCollection<SalesTeamEmployee>(temp);
                }
                catch (Exception e)
                {
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the sales team data.")));
                }
            }
        }

        /// <summary>
        /// Opens the add/edit page with this page's Customer and Opportunity instances. The guard
        /// keeps it disabled until both have loaded.
        /// </summary>
        private async void EditCustomerClick()
        {
            await NavigationService.PushPage(new Prospect { Customer = Customer, Opportunity = Opportunity }.ResolvePageModel<AddEditCustomerDetailsPageModel>());
        }

        /// <summary>
        /// Adds the current user to the opportunity's sales team and saves. The position is found
        /// by matching the employee's PrimaryPosition name to a loaded Position, ignoring case; no
        /// match throws and is logged. If the save returns null, the new member is removed from the
        /// opportunity's list before the error is logged. The finally clears IsLoadingData on every
        /// path.
        /// </summary>
        private async void AddSelfToSalesTeam()
        {
            try
            {
                if (IsOnTeam)
                {
                    return;
                }

                IsLoadingData = true;
                var employeeResponse = await employeeEndpoint.GetAsync(ClientService.CurrentUser.CurrentUserId);
                if (employeeResponse?.Result == null || employeeResponse?.RequestFailed == true)
                {
                    throw new Exception("The request failed while trying to get the current employee.");
                }

                var salesPerson = employeeResponse.Result;
                var salesTeamEmployee = new SalesTeamEmployee { EmployeeId = salesPerson.id, EmployeeName = salesPerson.FullName };
                var primaryPosition = Positions.FirstOrDefault(p => p.Name.Equals(salesPerson.PrimaryPosition, StringComparison.OrdinalIgnoreCase));

                if (primaryPosition == null)
                {
                    throw new Exception("The request failed while trying to determine the sales team position.");
                }

                salesTeamEmployee.Position = primaryPosition;
                salesTeamEmployee.PositionCode = primaryPosition.PositionCode;
                // The user becomes position-primary only if no teammate already holds that
                // position as primary. For example, with an existing primary Sales Manager, a user
                // whose position is Sales Manager joins as non-primary.
                salesTeamEmployee.IsPositionPrimary = !SalesTeamEmployees.Any(e => e.Position?.id == primaryPosition.id && e.IsPositionPrimary);
                // If the team has no opportunity primary yet, the user becomes one and also
                // becomes the opportunity's PrimarySalespersonId.
                if (!SalesTeamEmployees.Any(e => e.IsOpportunityPrimary))
                {
                    salesTeamEmployee.IsOpportunityPrimary = true;
                    Opportunity.PrimarySalespersonId = salesPerson.id;
                }
                Opportunity.SalesTeamEmployees.Add(salesTeamEmployee);

                var result = await OpportunityQuery.PutOpportunityAsync(Opportunity);
                if (result == null)
                {
                    Opportunity.SalesTeamEmployees.Remove(salesTeamEmployee);
                    throw new Exception("The request failed while trying to update the opportunity.");
                }

                // The saved opportunity replaces the local one. A new SalesTeamEmployees
                // collection is then assigned so the setter raises its notification.
                Opportunity = result;
                SalesTeamEmployees.Add(salesTeamEmployee);
                SalesTeamEmployees = new SmartCollection<SalesTeamEmployee>(SalesTeamEmployees);
                RaisePropertyChanged(() => IsOnTeam);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "add to sales team.")));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Opens the add/edit page with a new Active opportunity for this customer in the current
        /// company and child company, with an empty team. Customer.id.Value is narrowed to int. A
        /// missing Customer or id throws inside the try and is logged.
        /// </summary>
        private async void AddOppty()
        {
            try
            {
                await NavigationService.PushPage(new Prospect { Customer = Customer, Opportunity = new Opportunity { Status = "Active", CustomerId = (int)Customer.id.Value, CompanyId = ClientService.CurrentUser.CurrentCompanyId, ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId, SalesTeamEmployees = new List<SalesTeamEmployee>() } }.ResolvePageModel<AddEditCustomerDetailsPageModel>());
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "navigate to add an opportunity")));
            }
        }

        /// <summary>
        /// Guarded by ButtonCommandCanExecute, so the virtual lot only opens after both loads have
        /// finished.
        /// </summary>
        private async void VirtualLotClicked()
        {
            await NavigationService.PushPage(new Prospect { Customer = Customer, Opportunity = Opportunity }.ResolvePageModel<VirtualLotPageModel>());
        }
        /// <summary>
        /// Background save used by the CallCenter setter. A failure is logged, and the local flag
        /// change stays as set.
        /// </summary>
        private async void UpdateCustomer()
        {
            try
            {
                
                await customerEndpoint.PutAsync(Customer);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "update the customer")));
            }
        }
        /// <summary>
        /// The two tab handlers only flip CurrentActivitiesVisible. Its setter updates both tabs
        /// and the picker visibility.
        /// </summary>
        private void CurrentActivitiesClicked()
        {
            CurrentActivitiesVisible = true;
        }
        private void PreviousActivitiesClicked()
        {
            CurrentActivitiesVisible = false;
        }

        /// <summary>
        /// The popup gets a deep clone of the customer and the selected number, so it works on
        /// separate instances and not on this page's Customer.
        /// </summary>
        private async void NumberClicked(Phone phone)
        {
            var popup = new ClickToCallPage { Title = "Click to Call" };
            var context = new ClickToCallPageModel();
            var number = new ClickToCallNumber() {Customer = Customer, SelectedNumber = phone};
            number = UtilsHelper.DeepClone(number);
            context.Init(number);
            popup.BindingContext = context;
            await NavigationService.PushPopUpPage(popup);
        }
        private async void AddMediaButtonClicked()
        {
            var param = new EditVideoPageModel.InitArgs { Customer = Customer };
            await NavigationService.PushPage(param.ResolvePageModel<EditVideoPageModel>());
        }
        /// <summary>
        /// Uses the Prospect constructor that takes the customer and the opportunity, then resolves
        /// the trade evaluation page from it.
        /// </summary>
        private async void AddTradeInClicked()
        {
            await NavigationService.PushPage(new Prospect(Customer, Opportunity).ResolvePageModel<TradeEvaluationPageModel>());
        }

        /// <summary>
        /// If any of the customer's email addresses is marked DoNotEmail, an alert is shown and no
        /// email page opens, whichever address was tapped. Otherwise a blank email to the tapped
        /// address opens, linked to the customer through PersonId.
        /// </summary>
        private async void EmailClicked(string mailTo)
        {
            var email = new Email
            {
                To = mailTo,
                Body = "",
                Subject = "",
                From = "",
                PersonId = (int?)customerId
            };
            foreach (var email1 in Customer.EmailAddresses)
            {
                if (email1.DoNotEmail)
                {
                    await CoreMethods.DisplayAlert("Cannot Email", "This email has been marked\nDo Not Email", "OK");
                    return;
                }
            }
            await NavigationService.PushPage(email.ResolvePageModel<SendEmailPageModel>());
        }
        /// <summary>
        /// Accepts a SoughtVehicle or a TradeIn. A missing Id is sent as 0, and a trade-in also
        /// sets LotVisible to false. It returns without navigating until both the customer and the
        /// opportunity have loaded.
        /// </summary>
        private async void ViewVehicleClicked(object obj)
        {
            try
            {
                if (!isCustomerLoaded || !IsOpptyLoaded)
                {
                    return;
                }
                var veh = obj as SoughtVehicle;
                var tradein = obj as TradeIn;
                VehicleDetailsParameters prm = new VehicleDetailsParameters();
                if (Opportunity != null)
                {
                    prm.Opportunity = Opportunity;
                }
                if (Customer != null)
                {
                    prm.Customer = Customer;
                }
                if (veh != null)
                {
                    if (!veh.Id.HasValue)
                    {
                        prm.VehicleId = 0;
                    }
                    else
                    {
                        prm.VehicleId = veh.Id.Value;
                    }
                    prm.VIN = veh.Vin;
                    prm.StockNumber = veh.StockNumber;
                }
                if (tradein != null)
                {
                    if (!tradein.Id.HasValue)
                    {
                        prm.VehicleId = 0;
                    }
                    else
                    {
                        prm.VehicleId = tradein.Id.Value;
                    }
                    prm.VIN = tradein.Vin;
                    prm.StockNumber = tradein.StockNumber;
                    prm.LotVisible = false;
                }
                await NavigationService.PushPage(prm.ResolvePageModel<VehicleDetailsPageModel>());
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "View trade vehicle")));
            }
        }

        /// <summary>
        /// Does nothing unless both Customer and Opportunity exist. It passes an empty VIN, while
        /// AddVehicleWithScannedVin passes the scanned one.
        /// </summary>
        private async void AddVehicleClicked()
        {
            var popup = new CustomerVehicleAddPopup();
            if (Customer != null && Opportunity != null)
            {
                var pageModel = new CustomerVehicleAddPopupPageModel(Customer, Opportunity, "");
                popup.BindingContext = pageModel;
                await NavigationService.PushPopUpPage(popup);
            }
        }

        /// <summary>
        /// Reached from ReturnData with the VIN parsed from a successful scan. The same Customer
        /// and Opportunity check applies.
        /// </summary>
        private async void AddVehicleWithScannedVin(string scannedCode = null)
        {
            var popup = new CustomerVehicleAddPopup();
            if (Customer != null && Opportunity != null)
            {
                var pageModel = new CustomerVehicleAddPopupPageModel(Customer, Opportunity, scannedCode);
                popup.BindingContext = pageModel;
                await NavigationService.PushPopUpPage(popup);
            }
        }

        /// <summary>
        /// The put and the reload are awaited in order, so the reload reads the saved opportunity.
        /// The reload keeps using customerId, so the page stays on the original customer and does
        /// not switch to the co-buyer.
        /// </summary>
        private async void SwapCobuyerClicked(object obj)
        {
            var relationship = obj as CustomerRelationship;
            if (relationship != null && relationship.Customer != null)
            {
                // The swap makes the co-buyer the opportunity's customer, saves the
                // opportunity and reloads the details.
                Opportunity.CustomerId = (int)relationship.Customer.id.Value;
                await opportunityEndpoint.PutAsync(Opportunity);
                await LoadData();
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the relationship and refreshes the list. Choosing cancel
        /// changes nothing.
        /// </summary>
        private async void DeleteCobuyerClicked(object obj)
        {
            var relationship = obj as CustomerRelationship;
            if (relationship != null && relationship.Customer != null)
            {
                var response = await Application.Current.MainPage.DisplayAlert("Delete Relationship", "Are you sure you want to delete this relationship?", "OK", "CANCEL");
                if (response)
                {
                    await relationshipsEndpoint.DeleteAsync(relationship);
                    await GetCustomerRelationships();
                }
            }
        }

        /// <summary>
        /// Opens the co-buyer editor with the chosen relationship, the full relationship list and
        /// the current customer.
        /// </summary>
        private async void EditCobuyerClicked(object obj)
        {
            var relationship = obj as CustomerRelationship;
            if (relationship != null && relationship.Customer != null)
            {
                await NavigationService.PushPage(new CustomerRelationshipMessage
                {
                    CustomerRelationship = relationship,
                    CustomerRelationships = CustomerRelationships,
                    CurrentCustomer = Customer
                }
                    .ResolvePageModel<AddEditCobuyerPageModel>()
                );
            }
        }

        /// <summary>
        /// Shows an action sheet that offers Edit and Delete, and matches the returned label
        /// against each branch. The Edit branch also passes the opportunity id and the current
        /// customer id. Delete asks for confirmation and shows the loading state around the delete
        /// and the refresh.
        /// </summary>
        private async void CobuyerOptionsClicked(object obj)
        {
            var relationship = obj as CustomerRelationship;
            if (relationship != null && relationship.Customer != null)
            {
                string optionSelected = await CoreMethods.DisplayActionSheet("Relationship Actions", "Cancel", null, "Edit", "Delete", "Cancel");
                if (optionSelected == "View")
                {
                    var param = new InitArgs { Customer = relationship.Customer };
                    await NavigationService.PushPage(param.ResolvePageModel<CustomerDetailsNavPageModel>());
                }
                else if (optionSelected == "Edit")
                {
                    await NavigationService.PushPage(new CustomerRelationshipMessage
                    {
                        CustomerRelationships = CustomerRelationships,
                        CustomerRelationship = relationship,
                        OpportunityId = Opportunity.id,
                        CurrentCustomer = Customer,
                        CurrentCustomerId = customerId.Value,
                    }.ResolvePageModel<AddEditCobuyerPageModel>());
                }
                else if (optionSelected == "Delete")
                {
                    var response = await Application.Current.MainPage.DisplayAlert("Delete Relationship", "Are you sure you want to delete this relationship?", "OK", "CANCEL");
                    if (response)
                    {
                        IsLoadingData = true;
                        await relationshipsEndpoint.DeleteAsync(relationship);
                        await GetCustomerRelationships();
                        IsLoadingData = false;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the co-buyer page for a new relationship on the current opportunity. It reads
        /// Opportunity.id and customerId.Value, so both must be present when it is tapped.
        /// </summary>
        private async void AddCobuyerClicked(object obj)
        {
            await NavigationService.PushPage(new CustomerRelationshipMessage
            {
                CustomerRelationships = CustomerRelationships,
                OpportunityId = Opportunity.id,
                CurrentCustomer = Customer,
                CurrentCustomerId = customerId.Value,
            }.ResolvePageModel<AddEditCobuyerPageModel>());
        }

        /// <summary>
        /// Opens another details page for the co-buyer through the nav page model, using InitArgs
        /// with the relationship's customer, so InitializeData there takes that customer's id.
        /// </summary>
        private async void ViewCobuyerClicked(object obj)
        {
            var relationship = obj as CustomerRelationship;
            if (relationship != null && relationship.Customer != null)
            {
                var param = new InitArgs { Customer = relationship.Customer };
                await NavigationService.PushPage(param.ResolvePageModel<CustomerDetailsNavPageModel>());
            }
        }

        #endregion

        #endregion
    }
}
