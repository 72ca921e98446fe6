using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.PageModels;
using FreshMvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using RalvaRio.Core.DataProviders;
using RalvaRio.Controls.Models;
using Xamarin.Essentials;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Search Customer PageModel - used to search for a customer; associated view is SearchCustomerPage.xaml
    /// </summary>
    public class SearchCustomerPageModel : DataAwarePageModel
    {

        public class InitArgs
        {
            public string SearchString { get; set; }
            public CustomerRelationshipMessage CustomerRelationshipSearchModel { get; set; }

        }

        /// <summary>
        /// PageContext is stored through SetContext, and IsContextEqual compares it to decide
        /// whether an open page can be reused.
        /// </summary>
        public class PageContext
        {
            public InitArgs InitArgs { get; set; }
        }

        /// <summary>
        /// The Xamarin.Forms.ContentPage that related to this PageModel
        /// </summary>
        public ISearchCustomerPage Page { get; set; }

        #region [ ----- Public Proeprties ----- ]

        private bool showAddButton;
        public bool ShowAddButton
        {
            get { return showAddButton; }
            set
            {
                showAddButton = value;
                RaisePropertyChanged();
            }
        }

        #endregion [ ----- Public Proeprties ----- ]

        #region [ ----- Commands For Binding ----- ]

        /// <summary>
        /// Command for when search button is clicked
        /// </summary>
        private ICommand searchButtonClickedCommand;
        public ICommand SearchButtonClickedCommand
        {
            get { return searchButtonClickedCommand; }
            set
            {
                searchButtonClickedCommand = value;
                RaisePropertyChanged(() => SearchButtonClickedCommand);
            }
        }

        /// <summary>
        /// Command for when a customer is clicked
        /// </summary>
        private ICommand customerClickedCommand;
        public ICommand CustomerClickedCommand
        {
            get { return customerClickedCommand; }
            set
            {
                customerClickedCommand = value;
                RaisePropertyChanged(() => CustomerClickedCommand);
            }
        }

        /// <summary>
        /// Command to add a customer
        /// </summary>
        private ICommand addCustomerClickedCommand;
        public ICommand AddCustomerClickedCommand
        {
            get { return addCustomerClickedCommand; }
            set
            {
                addCustomerClickedCommand = value;
                RaisePropertyChanged(() => AddCustomerClickedCommand);
            }
        }

        /// <summary>
        /// FilterCustomerClicked
        /// </summary>
        private ICommand filterCustomerClickedCommand;
        public ICommand FilterCustomerClickedCommand
        {
            get { return filterCustomerClickedCommand; }
            set
            {
                filterCustomerClickedCommand = value;
                RaisePropertyChanged(() => FilterCustomerClickedCommand);
            }
        }

        /// <summary>
        /// ScanLicenseCommand
        /// </summary>
        private ICommand scanLicenseClickedCommand;
        public ICommand ScanLicenseClickedCommand
        {
            get { return scanLicenseClickedCommand; }
            set
            {
                scanLicenseClickedCommand = value;
                RaisePropertyChanged(() => ScanLicenseClickedCommand);
            }
        }

        /// <summary>
        /// ApplyFilterOptionsCommand
        /// </summary>
        private ICommand applyFilterOptionsCommand;
        public ICommand ApplyFilterOptionsCommand
        {
            get { return applyFilterOptionsCommand; }
            set
            {
                applyFilterOptionsCommand = value;
                RaisePropertyChanged(() => ApplyFilterOptionsCommand);
            }
        }

        /// <summary>
        /// ClearFilterOptionsCommand
        /// </summary>
        private ICommand clearFilterOptionsCommand;
        public ICommand ClearFilterOptionsCommand
        {
            get { return clearFilterOptionsCommand; }
            set
            {
                clearFilterOptionsCommand = value;
                RaisePropertyChanged(() => ClearFilterOptionsCommand);
            }
        }

        /// <summary>
        /// Command for when categories are selected
        /// </summary>
        private ICommand categoriesSelectionChangedCommand;
        public ICommand CategoriesSelectionChangedCommand
        {
            get { return categoriesSelectionChangedCommand; }
            set
            {
                categoriesSelectionChangedCommand = value;
                RaisePropertyChanged(() => CategoriesSelectionChangedCommand);
            }
        }

        /// <summary>
        /// Categories smart collection
        /// </summary>
        private SmartCollection<SelectableItem> categories;
        public SmartCollection<SelectableItem> Categories
        {
            get { return categories; }
            set
            {
                categories = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Command for when timespan are selected
        /// </summary>
        private ICommand timeSpanSelectionChangedCommand;
        public ICommand TimeSpanSelectionChangedCommand
        {
            get { return timeSpanSelectionChangedCommand; }
            set
            {
                timeSpanSelectionChangedCommand = value;
                RaisePropertyChanged(() => TimeSpanSelectionChangedCommand);
            }
        }

        /// <summary>
        /// Categories smart collection
        /// </summary>
        private SmartCollection<SelectableItem> timeSpan;
        public SmartCollection<SelectableItem> TimeSpan
        {
            get { return timeSpan; }
            set
            {
                timeSpan = value;
                RaisePropertyChanged();
            }
        }
        #endregion [ ----- Commands For Binding ----- ]

        #region [ ----- Bound Properties ----- ]

        /// <summary>
        /// Matched Customers for the current query
        /// </summary>
        public SmartCollection<TrimmedCustomer> MatchedCustomers { get; private set; }

        /// <summary>
        /// Filter Customers for the current query
        /// </summary>
        public SmartCollection<TrimmedCustomer> FilteredCustomers { get; }

        /// <summary>
        /// Flags that mobile can use included license scanner
        /// </summary>
        public bool CanUseMobileLicenseScanner => CustomerRules.CanScanLicense();

        /// <summary>
        /// Flags that something has been searched for (after search button is pressed)
        /// </summary>
        public bool Searched => !string.IsNullOrEmpty(SearchString);

        /// <summary>
        /// Flags no matches were found (after search button is pressed with matches none)
        /// </summary>
        public bool NoMatchesFound => FilteredCustomers.Count == 0 && Searched;

        /// <summary>
        /// Flags matches were found (after search buttons is pressed with matches > 0)
        /// </summary>
        public bool MatchesFound => FilteredCustomers.Count > 0 && Searched;

        /// <summary>
        /// String search expression
        /// </summary>
        private string searchString = "";
        public string SearchString
        {
            get { return searchString; }
            set
            {
                searchString = value;
                RaisePropertyChanged();
            }
        }

        private bool isSearching;
        public bool IsSearching
        {
            get { return isSearching; }
            set
            {
                isSearching = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Flags Can Add Customer
        /// </summary>
        public bool CanAddCustomer
        {
            get
            {
                // Relationship searches never allow adding a customer. This overrides the company
                // rule.
                if (fromCustomerRelationships) return false;
                return CustomerRules.CanAdd();
            }
        }

        /// <summary>
        /// Flags Requires Manager Permission
        /// </summary>
        public bool RequiresManagerPermission
        {
            get
            {
                // A manager override is needed only when the company option is on, the user is not
                // a manager, and at least one match scored exactly "100%", compared
                // case-insensitively. If MatchedCustomers is null the result is false.
                if (UserRules.HasCompanyOption("NoMatchFoundOverride") &&
                    !UserRules.IsManager() && MatchedCustomers?.Any(c => string.Equals(c.MatchPercentage, "100%", StringComparison.OrdinalIgnoreCase)) == true)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Proeprty for the active checkbox
        /// </summary>
        private bool activeChecked = false;
        public bool ActiveChecked
        {
            get { return activeChecked; }
            set
            {
                activeChecked = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Proeprty for the inactive checkbox
        /// </summary>
        private bool inactiveChecked = false;
        public bool InactiveChecked
        {
            get { return inactiveChecked; }
            set
            {
                inactiveChecked = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Proeprty for the sold checkbox
        /// </summary>
        private bool soldChecked = false;
        public bool SoldChecked
        {
            get { return soldChecked; }
            set
            {
                soldChecked = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// When this flag is true, adding a customer is blocked and results are filtered against
        /// the existing relationships.
        /// </summary>
        public bool fromCustomerRelationships = false;
        private long currentCustomerId;
        private List<CustomerRelationship> customerRelationships;

        /// <summary>
        /// No Results Found text
        /// </summary>
        public string NoResultsText => CustomerRules.NoSearchResultsText();

        #endregion [ ----- Bound Properties ----- ]

        #region [ ----- Private Properties And Variables ----- ]

        /// <summary>
        /// Search End point
        /// </summary>
        private IEndpointService<TrimmedCustomer> customerSearchEndpoint;

        /// <summary>
        /// Store the last search string
        /// </summary>
        private string lastSearchString;

        /// <summary>
        /// The customer being looked up in license scan
        /// </summary>
        private LicenseScanResult licenseScan = null;

        /// <summary>
        /// Maintain the current search page - inc with each subsequent call
        /// </summary>
        private int currentPageNum = 1;

        /// <summary>
        /// Source customer - for return
        /// </summary>
        private ALNOVIACustomer customer = null;

        /// <summary>
        /// Store the last customer in our set of results
        /// </summary>
        private TrimmedCustomer lastCustomerInPage;

        /// <summary>
        /// Stoe the last customer in our set of results
        /// </summary>
        private TrimmedCustomer lastCustomerInResults;

        /// <summary>
        /// Store the selected customer - for return
        /// </summary>
        public TrimmedCustomer SelectedCustomer { get; set; }

        #endregion [ ----- Private Properties And Variables ----- ]

        #region [ ----- Construction ----- ]

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchCustomerPageModel()
        {
            // setup client service
            customerSearchEndpoint = ClientService.AppEndpoint<TrimmedCustomer>("CustomerSearch");

            Categories = new SmartCollection<SelectableItem>();
            TimeSpan = new SmartCollection<SelectableItem>();

            // handler for the matched customers
            MatchedCustomers = new SmartCollection<TrimmedCustomer>();

            // handler for the matched customers
            FilteredCustomers = new SmartCollection<TrimmedCustomer>();

            // set commands
            SearchButtonClickedCommand = new ExtendedCommand(SearchButtonClicked);
            CustomerClickedCommand = new ExtendedCommand(CustomerClicked);

            // set new customer command
            AddCustomerClickedCommand = new ExtendedCommand(AddCustomerClicked);

            // set scan license command
            ScanLicenseClickedCommand = new ExtendedCommand(ScanLicenseClicked);

            // set scan license command
            FilterCustomerClickedCommand = new ExtendedCommand(FilterCustomerClicked);

            // set apply filter options command
            ApplyFilterOptionsCommand = new ExtendedCommand(ApplyFilterOptionsClicked);

            // set clear filter options command
            ClearFilterOptionsCommand = new ExtendedCommand(ClearFilterOptionsClicked);

            // set categories selectionchanged command
            CategoriesSelectionChangedCommand = new ExtendedCommand<SelectableItem>(CategoriesSelectionChanged, null, true);

            // set timespan selectionchanged command
            TimeSpanSelectionChangedCommand = new ExtendedCommand<SelectableItem>(TimeSpanSelectionChanged, null, true);

            // reset fields
            SearchString = "";

            // All three status filters start on, so the first results are shown unfiltered.
            ActiveChecked = true;
            InactiveChecked = true;
            SoldChecked = true;

            // Load Sort Categories
            LoadCategories();
            LoadTimeSpan();

        }

        #endregion [ ----- Construction ----- ]

        #region [ ----- Event Handlers ----- ]
        private void LoadCategories()
        {
            // Loading categories
            var categoriesCollection = new List<SelectableItem>();
            try
            {
                // The category items start unselected, while the three status checkboxes start
                // ticked in the constructor.
                categoriesCollection.Add(new SelectableItem("ACTIVE", false, CategoriesSelectionChangedCommand));
                categoriesCollection.Add(new SelectableItem("INACTIVE", false, CategoriesSelectionChangedCommand));
                categoriesCollection.Add(new SelectableItem("SOLD", false, CategoriesSelectionChangedCommand));

            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(LoadCategories)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "Reset Categorie Exeption")));
            }
            Categories.Reset(categoriesCollection);
        }
        private void LoadTimeSpan()
        {
            // Loading categories
            var timeSpanCollection = new List<SelectableItem>();
            try
            {
                // The time span items are bound to the categories command.
                // TimeSpanSelectionChangedCommand is not used here.
                timeSpanCollection.Add(new SelectableItem("Today", false, CategoriesSelectionChangedCommand));
                timeSpanCollection.Add(new SelectableItem("Three Days", false, CategoriesSelectionChangedCommand));
                timeSpanCollection.Add(new SelectableItem("Five Days", false, CategoriesSelectionChangedCommand));
                timeSpanCollection.Add(new SelectableItem("Seven Days", false, CategoriesSelectionChangedCommand));
                timeSpanCollection.Add(new SelectableItem("Fifteen Days", false, CategoriesSelectionChangedCommand));

            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(LoadTimeSpan)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "Reset Categorie Exeption")));
            }
            TimeSpan.Reset(timeSpanCollection);
        }
        private void CategoriesSelectionChanged(SelectableItem item)
        {
        }

        private void TimeSpanSelectionChanged(SelectableItem item)
        {
        }

        #endregion [ ----- Event Handlers ----- ]

        #region [ ----- Dispose ----- ]

        /// <summary>
        /// Process actual Dispose
        /// </summary>
        /// <param name="disposing"></param>
        public override void Dispose(bool disposing)
        {
            // Everything is disposed once, guarded by IsDisposed. The base Dispose is still called
            // on every call.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // clean up subscriptions
                    customerSearchEndpoint?.Dispose();
                    licenseScan?.Dispose();
                    customer?.Dispose();
                    // dispose objects
                    MatchedCustomers?.Dispose();
                    FilteredCustomers?.Dispose();
                    // set empty
                    Page = null;
                    customerSearchEndpoint = null;
                    licenseScan = null;
                    customer = null;
                    MatchedCustomers = null;
                    SelectedCustomer = null;

                    //Dispose observal collecgoiotn
                    Categories?.Dispose();
                    Categories = null;
                    TimeSpan?.Dispose();
                    TimeSpan = null;

                    // clear commands
                    SearchButtonClickedCommand = null;
                    CustomerClickedCommand = null;
                    AddCustomerClickedCommand = null;
                    ScanLicenseClickedCommand = null;
                    FilterCustomerClickedCommand = null;
                    ApplyFilterOptionsCommand = null;
                    ClearFilterOptionsCommand = null;
                    CategoriesSelectionChangedCommand = null;
                    // This assigns the backing field directly, so unlike the other commands no
                    // property change is raised.
                    timeSpanSelectionChangedCommand = null;

                }

                // call method on base class to rule out any undisposed base class stuff
            }
            base.Dispose(disposing);
        }

        #endregion [ ----- Dispose ----- ]

        #region [ ----- Init And Return ----- ]

        /// <summary>
        /// Initialize data. Pass in a SearchString to perform initial search
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            // cast the data
            var args = initData as InitArgs;
            SetContext(new PageContext { InitArgs = args });

            // look for a valid initial search - auto set string and search take place
            if (args?.CustomerRelationshipSearchModel != null)
            {
                // The search starts before the relationship fields below are set. SearchCustomers
                // awaits the request first and reads those fields only after it returns, so the
                // results are filtered against them.
                SearchString = args.CustomerRelationshipSearchModel.SearchString;
                SearchButtonClicked();

                // CanAddCustomer is computed, so the view is notified again once the flag changes.
                fromCustomerRelationships = true;
                RaisePropertyChanged(nameof(CanAddCustomer)); // refresh can add customer

                customerRelationships = args.CustomerRelationshipSearchModel.CustomerRelationships;
                currentCustomerId = args.CustomerRelationshipSearchModel.CurrentCustomerId;
            }
            else if (!string.IsNullOrEmpty(args?.SearchString))
            {
                SearchString = args.SearchString;
                SearchCustomers();
            }

            // return
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Return data from license scanner 
        /// </summary>
        public async override Task<bool> ReturnData(object returnedData)
        {
            bool returnValue;

            try
            {
                // cast and test the result
                licenseScan = returnedData as LicenseScanResult;

                if (licenseScan != null)
                {
                    // process license scan
                    SearchString = licenseScan.SearchString;

                    // In detailed mode the authentication result goes into the audit comment of
                    // the new customer.
                    var scannedDetails = licenseScan.ScanMode == LicenseScanResult.ScanModes.Detailed ?
                        $"Create by License Scan, Scan Result {licenseScan.AuthResultType}" : "Create by License Scan";

                    var stateList = new StateList();

                    // create the customer from the license details
                    customer = new ALNOVIACustomer()
                    {
                        id = 0,
                        Id = 0,
                        DriversLicenseNumber = licenseScan.DriversLicenseNumber,
                        DriversLicenseExpiration = licenseScan.DriversLicenseExpirationDate,
                        FaceImageAsBase64 = licenseScan.FaceImage == null ? null : Convert.ToBase64String(licenseScan.FaceImage),

                        DriversLicenseState = licenseScan.DriversLicenseState,
                        DriversLicenseStateId = stateList.GetStateId(licenseScan.DriversLicenseState).ToString(),
                        Suffix = licenseScan.NameSuffix,
                        FirstName = licenseScan.NameFirst,
                        MiddleName = licenseScan.NameMiddle,
                        LastName = licenseScan.NameLast,
                        Street1 = licenseScan.Address,
                        City = licenseScan.City,
                        State = licenseScan.State,
                        Zip = licenseScan.Zip,
                        County = licenseScan.County,
                        Birthday = Convert.ToDateTime(licenseScan.DateOfBirth),
                        CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                        AuditComments = scannedDetails
                    };

                    // search
                    SearchCustomers();
                }

                // check for authorization (after a scan, will be returned by manager pin)
                if ((returnedData as User)?.IsAuthorized == true)
                {
                    // add customer as authorized
                    await AddCustomer();
                }

                returnValue = true;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(ReturnData)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "process the license scan")));
                // A failed scan clears the search text so that a partial result is not left on
                // screen.
                SearchString = string.Empty;
                returnValue = false;
            }
            return returnValue;
        }

        public override bool IsContextEqual(BasePageModel comparePageModel)
        {
            // This decides whether an existing page can be reused for new arguments. Only another
            // SearchCustomerPageModel can match.
            if (!(comparePageModel is SearchCustomerPageModel))
            {
                return false;
            }

            var currentContext = GetContext<PageContext>();
            var compareContext = comparePageModel.GetContext<PageContext>();

            if (currentContext == null && compareContext == null)
            {
                return true;
            }
            else
            {
                // Two pages opened without arguments, or without context, count as the same page.
                if (currentContext?.InitArgs == null && compareContext?.InitArgs == null)
                {
                    return true;
                }
            }

            // special compare
            if (currentContext?.InitArgs?.CustomerRelationshipSearchModel != null &&
                currentContext?.InitArgs?.CustomerRelationshipSearchModel?.CurrentCustomerId ==
                compareContext?.InitArgs?.CustomerRelationshipSearchModel?.CurrentCustomerId &&
                currentContext?.InitArgs?.CustomerRelationshipSearchModel?.OpportunityId ==
                compareContext?.InitArgs?.CustomerRelationshipSearchModel?.OpportunityId)
            {
                return true;
            }

            // Plain searches match on the trimmed initial search string, ignoring case.
            if (currentContext?.InitArgs?.SearchString?.Trim().Equals(compareContext?.InitArgs?.SearchString?.Trim(), StringComparison.OrdinalIgnoreCase) == true)
            {
                return true;
            }

            var compareModel = comparePageModel as SearchCustomerPageModel;

            // This also matches when the requested string equals the text the other page is
            // currently showing, even if that page was opened with different arguments.
            if (currentContext?.InitArgs?.SearchString?.Trim().Equals(compareModel?.SearchString?.Trim(), StringComparison.OrdinalIgnoreCase) == true)
            {
                return true;
            }

            return false;
        }

        #endregion [ ----- Init And Return ----- ]

        #region [ ----- Business Methodsy ----- ]

        /// <summary>
        /// Perform the search - top level commanded
        /// </summary>
        private void SearchButtonClicked()
        {
            // clear existing license result
            customer = null;
            SearchCustomers();
        }

        /// <summary>
        /// Perform a search and add to the existing matches
        /// </summary>
        private async void SearchCustomers(TrimmedCustomer scrollToCustomer = null, bool LoadingMore = false)
        {
            // IsLoadingData and IsSearching are reset after the try/catch, so a failed request
            // still clears both. This is an async void method, so callers cannot await it, and
            // exceptions are logged here rather than passed on.
            IsLoadingData = true;
            IsSearching = true;

            try
            {
                // clear matches if new search string
                if (!LoadingMore)
                {
                    currentPageNum = 1;
                    lastCustomerInPage = null;
                    lastCustomerInResults = null;
                    // A new search clears the matches and paging state. Without this, results for
                    // a new search string would be appended to the old ones.
                    MatchedCustomers.Clear();
                }

                // set last, so don't reload if already done unnecessarily
                lastSearchString = SearchString;

                var searchQuery = new CustomerSearchQuery
                {
                    Search = SearchString,
                    PageNum = currentPageNum
                };

                // get the results
                var response = await customerSearchEndpoint.GetAsync(searchQuery);

                // add to matched customers
                if (response != null && response.Results != null && !response.RequestFailed)
                {
                    // If we already have the Opp, we need to eliminate...
                    if (fromCustomerRelationships && customerRelationships != null)
                    {
                        // This count is not used afterwards. Filtering can shrink a page, even to
                        // zero results, when every customer on it is already related or is the
                        // current customer.
                        var currentAmountResults = response.Results.Count();
                        // In relationship mode, people already linked to the opportunity are
                        // dropped, and so is the current customer on the next line. This stops
                        // anyone being offered as a relationship to themselves or added twice.
                        var filteredList = response.Results.Where(p => !customerRelationships.Any(x => x.PersonId == p.CustomerId)).ToList();
                        filteredList = filteredList.Where(p => p.CustomerId != currentCustomerId).ToList();
                        response.Results = filteredList.ToArray();
                    }
                    // An empty page, whether the server returned nothing or filtering removed
                    // every row, marks the end of paging. The last loaded customer is recorded as
                    // lastCustomerInResults, and LoadMore stops at that customer.
                    if (response.Results.Length > 0)
                    {
                        MatchedCustomers.AddRange(response.Results);
                        lastCustomerInPage = MatchedCustomers.LastOrDefault();
                    }
                    else
                    {
                        lastCustomerInResults = MatchedCustomers.LastOrDefault();
                        // The alert only shows when the loaded count equals the query's MaxItems
                        // exactly. A total below or above that number ends paging without any
                        // message.
                        if (MatchedCustomers.Count == searchQuery.MaxItems)
                        {

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                // The one-second delay runs before the alert is shown.
                                await Task.Delay(1000); // hate doing this-may be a better was to do this
                                await CoreMethods.DisplayAlert("Max Results", "The maximum number of search results has been reached. Please narrow your search by modifying the search expression.", "OK");
                            });

                        }
                    }
                }

                // apply filters
                ApplyFilters();

                // ensure any bound properties are re-developed
                RaisePropertyChanged(nameof(Searched));
                RaisePropertyChanged(nameof(NoMatchesFound));
                RaisePropertyChanged(nameof(MatchesFound));

                // and scroll if required
                if (scrollToCustomer != null) Page?.ScrollTo(scrollToCustomer);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SearchCustomers)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "search for customers")));
            }

            // These are reached whether the search succeeded or threw, so the page never stays
            // stuck in a loading state.
            IsLoadingData = false;
            IsSearching = false;
        }

        private async void ApplyFilterOptionsClicked()
        {
            // pop the popup page
            await FreshIOC.Container.Resolve<INavigationService>().PopPopupPage();
            IsLoadingData = true;

            // filter
            ApplyFilters();

            IsLoadingData = false;
        }

        private void ApplyFilters()
        {
            var filterToList = new List<TrimmedCustomer>();

            // With all three boxes ticked, every match is shown unfiltered, including any status
            // id the buckets below would not cover.
            if (ActiveChecked && InactiveChecked && SoldChecked)
            {
                filterToList.AddRange(MatchedCustomers);
            }
            else
            {
                // filter results
                if (ActiveChecked) filterToList.AddRange(MatchedCustomers.Where(x => x.OpportunityStatusId == 15 || x.OpportunityStatusId == 18).ToList());
                if (InactiveChecked) filterToList.AddRange(MatchedCustomers.Where(x => x.OpportunityStatusId != 18 && x.OpportunityStatusId != 15 && x.OpportunityStatusId != 16).ToList());
                if (SoldChecked) filterToList.AddRange(MatchedCustomers.Where(x => x.OpportunityStatusId == 16).ToList());
            }

            // FilteredCustomers is always rebuilt from MatchedCustomers, so calling this again
            // after the checkboxes change needs no new search.
            FilteredCustomers.Reset(filterToList);
        }

        private void ClearFilterOptionsClicked()
        {
            // reset defaults
            ActiveChecked = true;
            InactiveChecked = true;
            SoldChecked = true;

            ApplyFilters();
        }

        private async void AddCustomerClicked()
        {
            // dont let a customer be created in customer relationship
            if (fromCustomerRelationships) return;

            // Check Can Add
            if (!CanAddCustomer)
            {
                return;
            }

            // Check Requires Manager
            if (RequiresManagerPermission)
            {
                // must authenticate - ironic if this pops up only to fail at the next AddCustomerPageModel test
                var managerOverridePageModel = new ManagerOverridePageModel();
                var managerOverridePage = new ManagerOverridePage { BindingContext = managerOverridePageModel };
                managerOverridePageModel.Init(null);
                await NavigationService.PushPopUpPage(managerOverridePage);
            }
            else
            {
                await AddCustomer();
            }
        }

        /// <summary>
        /// Performing adding of the customer
        /// </summary>
        /// <returns></returns>
        private async Task AddCustomer()
        {
            // clear visit info directory
            AppGlobalData.ClearDesklogVisit();

            // push page
            // Send either searchString or License Data
            if (customer != null)
            {

                // if it was searched as is, pass reference else don't to match search results and license scan
                if (SearchString?.Equals(licenseScan?.SearchString, StringComparison.OrdinalIgnoreCase) == true)
                {
                    customer.LicenseScanResult = licenseScan;
                }

                await NavigationService
                    .PushPage(PageModelHelper.ResolvePageModel<AddEditCustomerDetailsPageModel, ALNOVIACustomer>(customer, true));
            }
            else
            {
                // With no scanned customer, only the search text is passed to the add page to
                // prefill it.
                await NavigationService
                    .PushPage(PageModelHelper.ResolvePageModel<AddEditCustomerDetailsPageModel, CustomerSearch>(new CustomerSearch
                    {
                        SearchString = this.SearchString,
                    }, false));
            }
        }

        private void FilterCustomerClicked()
        {
            var hasCustomer = CanAddCustomer;
        }

        private void CustomerClicked()
        {
        }

        private async void ScanLicenseClicked()
        {

            // args
            var args = new LicenseScannerPageModel.InitArgs();

            // push page - will use custom navigation controller to render full interface searching, like Add Customer page
            await NavigationService.PushPage(
                    PageModelHelper.ResolvePageModel<LicenseScannerPageModel, LicenseScannerPageModel.InitArgs>(args, true),
                    orientation: Util.Models.DeviceOrientations.Landscape);
        }

        #endregion [ ----- Business Methodsy ----- ]
        public void LoadMore(TrimmedCustomer scrolledToCustomer)
        {
            // Paging stops once a scroll reaches the customer recorded when a page came back
            // empty. The null check on lastCustomerInPage means nothing loads before the first
            // page has returned results.
            if (scrolledToCustomer == null || lastCustomerInPage == null || (scrolledToCustomer.CustomerId == lastCustomerInResults?.CustomerId)) return;
            // Only reaching the last customer of the loaded results asks for the next page.
            // Scrolling over earlier rows does nothing, so each page is requested once, as its
            // final row comes into view.
            if (scrolledToCustomer.CustomerId == lastCustomerInPage.CustomerId)
            {
                // The IsSearching guard keeps repeated scroll events from bumping currentPageNum
                // more than once while a fetch is still running.
                if (IsSearching) return;
                // The page number goes up before the call, and SearchCustomers reads it when
                // building the query. With LoadingMore true the earlier results are kept, so page
                // 2 is appended after page 1.
                currentPageNum++; // prep next call
                SearchCustomers(scrolledToCustomer, true);
            }
        }

    }
}
