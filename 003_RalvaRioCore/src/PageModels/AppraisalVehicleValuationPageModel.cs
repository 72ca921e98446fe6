/*
 * Drives an appraisal screen for one AppraisalLogEntry: it loads the trade-in and its appraisal,
 * then fetches book valuations, vehicle history, a body-style report and market pricing, and
 * exposes each as a bindable property. InitializeData checks the entry, stores it in the page
 * context and calls LoadData. LoadData always loads the trade first, because every other query
 * reads TradeIn, and then runs the four fetches together only if CheckRequiredFields passes.
 * ReverseInit handles data handed back by pushed pages: a BookValuations replaces the entry with
 * the same name, and a TradeIn reloads everything. The user's body-style choice is kept in
 * manheimSelectedBodyStyleId across reloads until a different trade comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Core.PageComponents;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Essentials;
using Xamarin.Forms;
using Constants = RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Page model whose context is keyed by the appraisal entry, so IsContextEqual can tell whether
    /// two instances show the same appraisal.
    /// </summary>
    public class AppraisalVehicleValuationPageModel : DataAwarePageModel
    {
        #region Endpoits

        /// <summary>
        /// Each endpoint is bound once in the constructor to a named server resource and is shared
        /// by the load and submit methods below.
        /// </summary>
        private readonly IEndpointService<BookValuations> vehicleValuationsEndpoint;
        private readonly IEndpointService<VehicleHistory> vehicleHistoryEndpoint;
        private readonly IEndpointService<TradeIn> tradeInEndpoint;
        private readonly IEndpointService<Appraisal> appraisalEndpoint;
        private readonly IEndpointService<ManheimReport> manheimEndpoint;
        private readonly IEndpointService<MarketVehicleSummary> marketVehicleEndpoint;

        #endregion

        #region Member Variables

        /// <summary>
        /// Starts in a loading state so the view shows progress before LoadManheim runs; its
        /// finally block replaces this object, with null when the product check fails.
        /// </summary>
        private ManheimReport manheimReport = new ManheimReport
        {
            IsLoadingData = true
        };
        /// <summary>
        /// Starts in a loading state; LoadMarketVehicleSummary clears the flag in its finally block
        /// even when it returns early because the user lacks the product.
        /// </summary>
        private MarketVehicleSummary marketVehicleSummary = new MarketVehicleSummary
        {
            IsLoadingData = true
        };

        /// <summary>
        /// Body style picked by the user from the action sheet in LoadManheim; it takes precedence
        /// over TradeIn.ManheimBodyId and is cleared in ReverseInit when a trade with a different
        /// Id comes back.
        /// </summary>
        private int? manheimSelectedBodyStyleId;

        #endregion

        #region Properties

        /// <summary>
        /// Set from initData in InitializeData; its id is the VehicleId of the trade query, the
        /// trade id matched inside the opportunity in EditTrade, and the key compared in
        /// IsContextEqual.
        /// </summary>
        public AppraisalLogEntry AppraisalEntry
        {
            get;
            set;
        }

        private Appraisal appraisal;
        public Appraisal Appraisal
        {
            get { return appraisal; }
            set
            {
                appraisal = value;
                RaisePropertyChanged(nameof(Appraisal));
            }
        }

        public SmartCollection<BookValuations> VehicleValuations
        {
            get;
        }

        public SmartCollection<string> CategoryList
        {
            get;
        }

        public SmartCollection<string> Books
        {
            get;
        }

        /// <summary>
        /// One column of books on phones and two on every other idiom.
        /// </summary>
        public int BookColumns
        {
            get => Device.Idiom == TargetIdiom.Phone ? 1 : 2;
        }

        public ICommand TabChangedCommand
        {
            get;
        }

        public ICommand SubmitClickedCommand
        {
            get;
        }

        public ICommand AddOptionsClickedCommand
        {
            get;
        }

        public ICommand PopupClickedCommand
        {
            get;
        }

        public ICommand EditTradeCommand
        {
            get;
        }

        public ICommand EditMarketPricingRadiusCommand
        {
            get;
        }

        public ICommand RetryMarketPricingCommand
        {
            get;
        }

        public List<string> Tabs
        {
            get;
        }
        

        private TradeIn tradeIn;
        public TradeIn TradeIn
        {
            get { return tradeIn; }
            set
            {
                tradeIn = value;
                RaisePropertyChanged(nameof(TradeIn));
            }
        }

        private VehicleHistory vehicleHistory;
        public VehicleHistory VehicleHistory
        {
            get { return vehicleHistory; }
            set
            {
                vehicleHistory = value;
                RaisePropertyChanged(nameof(VehicleHistory));
            }
        }

        private string selectedBook;
        public string SelectedBook
        {
            get { return selectedBook; }
            // A non-empty name makes ShowSelectedBook show only the valuation with that name; null
            // or empty leaves visibility as it was. Example: with books A and B, setting B hides A
            // and shows B.
            set
            {
                selectedBook = value;
                if (!string.IsNullOrEmpty(selectedBook))
                {
                    ShowSelectedBook(selectedBook);
                }
                RaisePropertyChanged(nameof(SelectedBook));
            }
        }

        public bool CanEditAppraisalValues
        {
            // Evaluated on every read against the impersonated user's permissions, so it is not
            // cached.
            get => PermissionService.HavePermissionImpersonatedUser(RalvaRio.Util.ServiceInterfaces.Permissions.AppraisalValidate);
        }

        public ManheimReport ManheimReport
        {
            get { return manheimReport; }
            set
            {
                manheimReport = value;
                RaisePropertyChanged(nameof(ManheimReport));
            }
        }

        public bool HasManheim
        {
            // Evaluated on each access; LoadManheim returns without querying when this is false.
            get => UserRules.HasProduct("Manheim");
        }

        public MarketVehicleSummary MarketVehicleSummary
        {
            get { return marketVehicleSummary; }
            set
            {
                marketVehicleSummary = value;
                RaisePropertyChanged(nameof(MarketVehicleSummary));
            }
        }

        public bool HasVehicleMarketData
        {
            // Evaluated on each access; LoadMarketVehicleSummary returns without querying when
            // this is false.
            get => UserRules.HasProduct("VenMktData");
        }

        #endregion

        /// <summary>
        /// Binds the endpoints and commands and creates empty collections, which later loads fill
        /// with Reset instead of replacing them, so bindings to the collections stay valid.
        /// </summary>
        public AppraisalVehicleValuationPageModel()
        {
            // Initialize Endpoints
            vehicleValuationsEndpoint = ClientService.AppEndpoint<BookValuations>("VehicleValuations");
            vehicleHistoryEndpoint = ClientService.AppEndpoint<VehicleHistory>("VehicleHistory");
            tradeInEndpoint = ClientService.AppEndpoint<TradeIn>("TradeIn");
            appraisalEndpoint = ClientService.AppEndpoint<Appraisal>("Appraisals");
            manheimEndpoint = ClientService.AppEndpoint<ManheimReport>("Manheim");
            marketVehicleEndpoint = ClientService.AppEndpoint<MarketVehicleSummary>("MarketVehicles");

            // Initialize list containers
            VehicleValuations = new SmartCollection<BookValuations>();
            Books = new SmartCollection<string>();
            // The category choices are fixed to these two values.
            CategoryList = new SmartCollection<string>() { "Wholesale", "Retail" };

            // Configure list of tabs with corresponding views
            Tabs = new List<string>
            {
                "Assessment",
                "Pricing"
            };

            // Initialize commands
            TabChangedCommand = new Command(TabChanged);
            SubmitClickedCommand = new Command(SubmitClicked);
            AddOptionsClickedCommand = new Command(AddOptionsClicked);
            // The command parameter is the report URL handed to PopupClicked.
            PopupClickedCommand = new Command<string>(this.PopupClicked);
            EditTradeCommand = new Command(this.EditTrade);
            EditMarketPricingRadiusCommand = new ExtendedCommand(EditMarketPricingRadius);
            RetryMarketPricingCommand = new ExtendedCommand(RetryMarketPricing);
        }

        #region DataAwarePageModel

        /// <summary>
        /// Drops the entry reference held by the context before the base class disposes it.
        /// </summary>
        public override void DisposeContext()
        {
            var context = GetContext<PageContext>();
            if (context != null)
            {
                context.AppraisalLogEntry = null;
            }

            base.DisposeContext();
        }

        /// <summary>
        /// Holds the entry this page was opened with; set in InitializeData.
        /// </summary>
        public class PageContext
        {
            public AppraisalLogEntry AppraisalLogEntry
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Two pages match when both have no context or when their entries' ids are equal. A
        /// missing context and a context with no entry also match, because both sides lift to null
        /// in the comparison.
        /// </summary>
        public override bool IsContextEqual(BasePageModel comparePageModel)
        {
            if (!(comparePageModel is AppraisalVehicleValuationPageModel))
            {
                return false;
            }

            var typedContext = GetContext<PageContext>();
            var typedCompareContext = comparePageModel.GetContext<PageContext>();

            if (typedContext == null && typedCompareContext == null)
            {
                return true;
            }

            if (typedContext?.AppraisalLogEntry?.id == typedCompareContext?.AppraisalLogEntry?.id)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rejects anything that is not an AppraisalLogEntry with a positive id: it waits 500 ms,
        /// alerts, pops the page and returns false. IsInitialized is set only after the first
        /// LoadData finishes, so LoadMarketVehicleSummary leaves the page-wide loading flag to
        /// LoadData during that first load.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            AppraisalEntry = initData as AppraisalLogEntry;
            if (AppraisalEntry == null || AppraisalEntry.id <= 0)
            {
                // invalid data
                await Task.Delay(500);
                DisplayAlert("Appraisal Log", "Invalid Appraisal Entry", 0, null, "OK");
                await NavigationService.PopPage();
                return false;
            }
            else
            {
                // initialize context
                SetContext(new PageContext { AppraisalLogEntry = AppraisalEntry });

                await LoadData();

                IsInitialized = true;
                return true;
            }
        }

        /// <summary>
        /// Runs as async void when a pushed page returns data; it holds the page-wide loading flag
        /// for the whole handling, including a full reload for a returned trade.
        /// </summary>
        public override async void ReverseInit(object returnedData)
        {
            IsLoadingData = true;
            if (returnedData is BookValuations bookValuation)
            {
                // update the appropriate IBookValuations within the Collection
                if (bookValuation != null && VehicleValuations != null)
                {
                    // Valuations are matched by Name; a returned valuation with no match is
                    // discarded.
                    var matchingVehicleValuation = VehicleValuations.FirstOrDefault(x => x.Name == bookValuation.Name);
                    if (matchingVehicleValuation != null)
                    {
                        // update category
                        bookValuation.SelectedCategory = matchingVehicleValuation.SelectedCategory;
                        // replace valuation in collection
                        var vehicleValuationIndex = VehicleValuations.IndexOf(matchingVehicleValuation);
                        // Replaced at the same index so the book keeps its position in the list.
                        VehicleValuations[vehicleValuationIndex] = bookValuation;
                    }
                }
            }
            else if (returnedData is TradeIn tradeIn)
            {
                // must be returned from the Trade Evaluation screen
                if (tradeIn.Id != TradeIn?.Id)
                {
                    manheimSelectedBodyStyleId = null;
                }

                // Passing the trade lets LoadTradeIn skip the trade query and go straight to the
                // appraisal query.
                await this.LoadData(tradeIn);
            }

            IsLoadingData = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The trade and appraisal load first because every later query reads TradeIn. The four
        /// fetches then run concurrently, and the loading flag clears only after all of them
        /// finish. When CheckRequiredFields fails, nothing further loads.
        /// </summary>
        private async Task LoadData(TradeIn trade = null)
        {
            // Load the vehicle related to the Appraisal, then load Valuations, Vehicle History, and Recon Options
            await this.LoadTradeIn(trade);

            if (this.CheckRequiredFields())
            {
                var tasks = new List<Task>();
                IsLoadingData = true;

                tasks.Add(this.LoadValuations());
                tasks.Add(this.LoadVehicleHistory());

                tasks.Add(this.LoadManheim());
                tasks.Add(this.LoadMarketVehicleSummary());

                await Task.WhenAll(tasks);

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Returns false without any message when no trade is loaded or its Id is not positive.
        /// Otherwise it collects missing fields; for example, an empty Vin and mileage 0 build "\n-
        /// VIN Number\n- Mileage", show the prompt and return false.
        /// </summary>
        private bool CheckRequiredFields()
        {
            var message = "";

            if (TradeIn?.Id > 0)
            {
                if (string.IsNullOrEmpty(TradeIn.Vin))
                {
                    message += "\n- VIN Number";
                }

                if (TradeIn.EstimatedMileage <= 0)
                {
                    message += "\n- Mileage";
                }

                if (!string.IsNullOrEmpty(message))
                {
                    DisplayMissingFields(message);

                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Because this is async void, CheckRequiredFields returns before the prompt appears one
        /// second later. The accept button "Edit" opens the trade editor, and "Cancel" leaves the
        /// page.
        /// </summary>
        private async void DisplayMissingFields(string message)
        {
            message = $"The following fields are required to appraise vehicle.\n{message}";
            await Task.Delay(1000);
            var resultCancel = await CoreMethods.DisplayAlert("Missing Information", message, "Edit", "Cancel");
            if (!resultCancel)
            {
                // User cancelled the required fields
                await NavigationService.PopPage();
            }
            else
            {
                // User selected to edit trade
                this.EditTrade();
            }
        }

        /// <summary>
        /// Ignores a null or empty URL; otherwise the popup's model is bound and initialized with
        /// the URL before the popup is pushed.
        /// </summary>
        private async void PopupClicked(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                var popup = new WebViewPopupPage { Title = "Appraisal - Report" };
                var model = new WebViewPopupPageModel();
                popup.BindingContext = model;
                model.Init(new WebViewPopupPageModel.InitArgs
                {
                    Url = url,
                    IsPdfViewer = false
                });

                await NavigationService.PushPopUpPage(popup);
            }
        }

        /// <summary>
        /// Valuations are queried by VIN, estimated mileage and vehicle id; on a failed request the
        /// collections keep their previous contents.
        /// </summary>
        private async Task LoadValuations()
        {
            var q = new VehicleValuationQuerys
            {
                VIN = TradeIn.Vin,
                Mileage = TradeIn.EstimatedMileage,
                VehicleId = TradeIn.TradeInVehicleId
            };

            var response = await vehicleValuationsEndpoint.GetAsync(q);
            if (response != null && !response.RequestFailed)
            {
                VehicleValuations.Reset(response.Results);

                // set initial trim
                foreach (var valuation in VehicleValuations)
                {
                    // Each book defaults to its first trim, or null when it lists none.
                    valuation.SelectedVehicleTrim = valuation.VehicleTrims.FirstOrDefault();
                }

                // The Books picker offers the books loaded, and the first is shown.
                Books.Reset(VehicleValuations.Select(x => x.Name).ToList());
                // Assigning through the property runs ShowSelectedBook; with no books the value is
                // null and visibility is left untouched.
                SelectedBook = Books.FirstOrDefault();
            }
        }

        private async Task LoadVehicleHistory()
        {
            var q = new VehicleHistoryQuery
            {
                VIN = TradeIn.Vin,
                VehicleId = TradeIn.TradeInVehicleId
            };
            // VehicleHistory is replaced only on success; otherwise the previous value stays.
            var response = await vehicleHistoryEndpoint.GetAsync(q);
            if (response != null && !response.RequestFailed)
            {
                VehicleHistory = response.Result;
            }
        }

        private async Task LoadTradeIn(TradeIn trade = null)
        {
            // Check to see if we passed in the Trade as a param, otherwise query the server (must be from a push notification)
            if (trade == null)
            {
                var query = new TradeInQuery
                {
                    VehicleId = AppraisalEntry.id
                };
                query.BuildUrl();
                var response = await tradeInEndpoint.GetAsync(query);
                if (response.Result != null && !response.RequestFailed)
                {
                    this.TradeIn = response.Result;
                }
            }
            else
            {
                this.TradeIn = trade;
            }

            // If the trade query failed, TradeIn may still be null here, and the appraisal is not
            // queried.
            if (TradeIn == null)
            {
                return;
            }

            // The appraisal is looked up by the trade's vehicle id, and Appraisal changes only
            // when the request succeeds and returns a result.
            var q = new AppraisalQuery
            {
                VehicleId = TradeIn.TradeInVehicleId
            };

            var appraisalsResponse = await appraisalEndpoint.GetAsync(q);
            if (appraisalsResponse != null && !appraisalsResponse.RequestFailed)
            {
                if (appraisalsResponse.Result != null)
                {
                    Appraisal = appraisalsResponse.Result;
                }
            }
        }

        /// <summary>
        /// report stays null when the product check fails, and finally publishes that null.
        /// Otherwise an error placeholder is published unless a request succeeds; a failed request
        /// throws, is logged, and leaves the placeholder as the result.
        /// </summary>
        private async Task LoadManheim()
        {
            ManheimReport report = null;
            try
            {
                if (!HasManheim)
                {
                    // user is not configured to use manheim
                    return;
                }

                report = new ManheimReport { HasErrors = true };

                ManheimQuery q;
                // The user's earlier choice wins over the trade's stored style. Example: chosen 7
                // and stored 3 sends "7"; both null sends no body style.
                var bodyStyleId = (manheimSelectedBodyStyleId != null) ? manheimSelectedBodyStyleId : TradeIn.ManheimBodyId;
                q = new ManheimQuery
                {
                    VIN = TradeIn.Vin,
                    BodyStyle = bodyStyleId?.ToString()
                };

                var manheimResponse = await this.manheimEndpoint.GetAsync(q);
                if (manheimResponse.Success && manheimResponse.Result != null)
                {
                    report = manheimResponse.Result;
                }
                else
                {
                    throw new Exception($"The manheim report could not be retrieved due to an unknown exception.");;
                }

                // The user is asked only when the report has no data, the trade has no stored body
                // style and the report lists styles to choose from.
                if (report?.HasData != true && TradeIn.ManheimBodyId == null &&
                    report?.VehicleStyles?.Count > 0) // user hasn't selected body style && multiple body styles to select from
                {
                    // let user select the proper body style
                    var styles = new List<string>();
                    foreach (var style in report.VehicleStyles)
                    {
                        styles.Add(style.Style);
                    }

                    var selectedBodyStyleDesc = await CoreMethods.DisplayActionSheet("Manheim - Select Body Style", "Cancel", null, styles.ToArray());
                    // The sheet's answer is matched to a style ignoring case; when nothing
                    // matches, for example on cancel, the first report is kept.
                    var selectedBodyStyle = report.VehicleStyles.FirstOrDefault(vs => 
                        vs.Style.Equals(selectedBodyStyleDesc, StringComparison.OrdinalIgnoreCase));

                    if (selectedBodyStyle != null)
                    {
                        // body style is needed to be recorded - record then proceed
                        manheimSelectedBodyStyleId = selectedBodyStyle.StyleId;
                        // Reset to the error placeholder so a failed second request publishes
                        // errors rather than the first report.
                        report = new ManheimReport { HasErrors = true };

                        q = new ManheimQuery
                        {
                            VIN = q.VIN,
                            BodyStyle = manheimSelectedBodyStyleId.ToString()
                        };
                        manheimResponse = await this.manheimEndpoint.GetAsync(q);
                        if (manheimResponse.Success && manheimResponse.Result != null)
                        {
                            report = manheimResponse.Result;
                        }
                        else
                        {
                            throw new Exception($"The manheim report could not be retrieved due to an unknown exception.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(this.GetType(), nameof(LoadManheim)),
                    $"{string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the manheim report with user selected body style")}",
                    false));
            }
            finally
            {
                ManheimReport = report;
            }
        }

        /// <summary>
        /// Defaults to the "ALL" trim and no radius, which leaves Radius null in the query. The
        /// summary's own loading and error flags are set before the request. The page-wide flag is
        /// touched only after initialization, because LoadData manages it during the first load.
        /// </summary>
        private async Task LoadMarketVehicleSummary(string trim = "ALL", MarketVehicleSummary.MarketRadius marketRadius = null)
        {
            try
            {
                // load vehicle market data
                if (!HasVehicleMarketData)
                {
                    // user is not subscribed to information
                    return;
                }

                MarketVehicleSummary.IsLoadingData = true;
                MarketVehicleSummary.HasErrors = false;

                if (IsInitialized)
                {
                    IsLoadingData = true;
                }

                // A missing Year throws here, and the catch publishes an error summary.
                var q = new MarketVehiclesQuery
                {
                    Year = TradeIn.Year.Value,
                    Make = TradeIn.Make,
                    Model = TradeIn.Model,
                    Radius = marketRadius?.Value
                };
                var response = await this.marketVehicleEndpoint.GetAsync(q);
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception($"The vehicle market pricing information could not be retrieved due to an unknown exception.");
                }

                // The result is prepared and its radius list built from Radii before it is
                // published; EditMarketPricingRadius reads that RadiusList.
                response.Result.Cleanse();
                response.Result.CreateRadiusList(response.Result.Radii);

                this.MarketVehicleSummary = response.Result;

                // select the correct trim for UI
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.MarketVehicleSummary.SelectedTrim = this.MarketVehicleSummary.Trims?
                        .FirstOrDefault(t => t.Trim.Equals(trim, StringComparison.OrdinalIgnoreCase)) ??
                        this.MarketVehicleSummary.Trims?
                        .FirstOrDefault(t => t.Trim.Equals("ALL", StringComparison.OrdinalIgnoreCase));
                });
            }
            catch (Exception ex)
            {
                // A fresh summary flagged with errors replaces whatever was shown; the finally
                // block then clears its loading flag.
                MarketVehicleSummary = new MarketVehicleSummary { HasErrors = true };
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(this.GetType(), nameof(LoadMarketVehicleSummary)),
                    $"{string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle market pricing information")}",
                    false));
            }
            finally
            {
                if (IsInitialized)
                {
                    IsLoadingData = false;
                }

                // Also runs after the early return, so without the product the initial placeholder
                // stops showing as loading.
                MarketVehicleSummary.IsLoadingData = false;
            }
        }

        private void TabChanged()
        {

        }

        private async void SubmitClicked()
        {
            try
            {
                IsLoadingData = true;

                // The estimated mileage is copied into Mileage before the trade is saved.
                TradeIn.Mileage = TradeIn.EstimatedMileage;
                // A failed trade save ends quietly with no alert and no appraisal save; only a
                // successful save goes on to the appraisal.
                var response = await tradeInEndpoint.PutAsync(TradeIn);
                if (response != null && !response.RequestFailed)
                {
                    TradeIn = response.Result;
                    // Cash and retail values come from the trade as returned by the server, not
                    // from local edits. A failed appraisal save is logged here.
                    appraisal.Value = TradeIn.ActualCashValue;
                    appraisal.AppraisalPrice = TradeIn.ActualCashValue;
                    appraisal.RetailPrice = TradeIn.RetailPrice;
                    var appraisalResponse = await appraisalEndpoint.PutAsync(appraisal);
                    if (appraisalResponse == null || !appraisalResponse.Success)
                    {
                        throw new Exception("The appraisal values could not be saved.");
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(this.GetType(), nameof(SubmitClicked)),
                    $"{string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "submit the appraisal")}"));
            }
            finally
            {
                IsLoadingData = false;
            }

        }

        /// <summary>
        /// Matches names exactly; an empty or null collection is left alone.
        /// </summary>
        private void ShowSelectedBook(string bookName)
        {
            if (VehicleValuations != null && VehicleValuations.Count > 0)
            {
                foreach (var valuation in VehicleValuations)
                {
                    valuation.IsVisible = valuation.Name == bookName;
                }
            }
        }

        private async void AddOptionsClicked()
        {
            // Hands the same VehicleValuations collection to the options page; a BookValuations
            // later passed to ReverseInit replaces the entry with the same Name.
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<AppraisalVehicleValuationsPageModel, SmartCollection<BookValuations>>(VehicleValuations, true));
        }

        /// <summary>
        /// Public because DisplayMissingFields calls it as well as the command. Without an
        /// opportunity, it builds a prospect whose opportunity wraps the current trade and opens
        /// the trade editor with the vehicle list hidden. With one, it fetches the opportunity and
        /// opens the editor on the matching trade. The loading flag is held until navigation
        /// completes.
        /// </summary>
        public async void EditTrade()
        {
            try
            {
                IsLoadingData = true;

                // Check if the Appraisal was tied to an Opportunity
                if (AppraisalEntry.OpportunityId == null)
                {
                    // Just navigate to the Trade In page since we don't need to pass an Opportunity Object to navigate from here
                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<TradeEvaluationPageModel, TradeInMessage>(new TradeInMessage { Prospect = new Prospect { Opportunity = new Opportunity { id = 2, TradeIn = TradeIn } }, TradeIn = TradeIn, FromAppraisal = true, EditWholesaleBuy = true, ShowVehicleList = false }, true));
                }
                else
                {
                    // First get the Opportunity that the Appraisal Entry was tied to
                    var opportunityId = 2;
                    if (AppraisalEntry.OpportunityId != null)
                    {
                        opportunityId = AppraisalEntry.OpportunityId.Value;
                    }

                    #region Refresh Opportunity


                    // The store is cleared first so GetOpportunityAsync reads the opportunity
                    // again rather than reusing stored data.
                    OpportunityQuery.ClearStore(null);

                    var opportunity = await OpportunityQuery.GetOpportunityAsync(0, opportunityId);

                    // Needed to pass into the Trade Evaluation Screen
                    var trades = opportunity.TradeIns;

                    // The entry's id is compared with the opportunity's trade ids. When none
                    // matches, tradeFound is null and the editor is opened with its vehicle list
                    // shown.
                    var tradeFound = trades?.FirstOrDefault(ti => ti.Id == AppraisalEntry.id);
                    var vehicleListActive = (tradeFound == null);

                    #endregion


                    // Navigate to the Trade In Screen
                    ALNOVIACustomer _ = null;
                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<TradeEvaluationPageModel, TradeInMessage>(new TradeInMessage { Prospect = new Prospect { Customer = _, Opportunity = opportunity }, TradeIn = tradeFound, FromAppraisal = true, ShowVehicleList = vehicleListActive }, true));
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(this.GetType(), nameof(EditTrade)),
                    $"{string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "retrieve additional information about the appraisal")}"));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// The menu appears only when the summary lists radii. Cancel or a dismissed sheet changes
        /// nothing; any other choice reloads with the current trim and the chosen radius, or with
        /// no radius when the text matches none.
        /// </summary>
        private async void EditMarketPricingRadius()
        {
            try
            {
                string selectedRadius = null;

                if (MarketVehicleSummary?.RadiusList?.Any() == true)
                {
                    var menu = new List<string>();
                    selectedRadius = await CoreMethods.DisplayActionSheet("Market Pricing - Select Radius", "Cancel", null,
                        MarketVehicleSummary.RadiusList.Select(r => r.Display).ToArray());

                    // user cancelled
                    if (selectedRadius != null && !selectedRadius.Equals("Cancel", StringComparison.OrdinalIgnoreCase))
                    {
                        var marketRadius = MarketVehicleSummary.RadiusList.FirstOrDefault(mr => 
                            mr.Display.Equals(selectedRadius, StringComparison.OrdinalIgnoreCase));
                            
                        await LoadMarketVehicleSummary(MarketVehicleSummary.SelectedTrim?.Trim, marketRadius);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(this.GetType(), nameof(EditMarketPricingRadius)),
                    $"{string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "present the market pricing radius options")}"));
            }
        }

        /// <summary>
        /// Publishes a fresh summary, which LoadMarketVehicleSummary flags as loading, then reloads
        /// with the default trim and no radius.
        /// </summary>
        private async void RetryMarketPricing()
        {
            MarketVehicleSummary = new MarketVehicleSummary();
            await LoadMarketVehicleSummary();
        }

        #endregion
    }
}
