/*
 * Drives a page where the user reviews a vehicle quote's payment grid, picks add-on protection
 * plans and saves them back to the quote. InitializeData takes the customer, opportunity, quote
 * and interview response from InitArgs. It builds the ordered AddOnPlans collection and re-prices
 * plans flagged with a price mismatch through MoreOptions, which loads the extra plan terms from
 * the remote endpoint until one load succeeds. Payment-type switches, cash-down edits, grid-row
 * edits and the recalculate and save commands all lead into GetQuote, which builds a request from
 * a clone of Quote, posts it and hands a successful result to UpdateQuoteObject. Per-payment-type
 * snapshots in quoteInitialCopies and quoteWorkingCopies let the request send -1 for values the
 * user left unchanged, and let a grid selection come back when the user returns to a type. Saving
 * through AddPlans removes the interview question pages from the navigation stack and pops back,
 * asking the previous page to reload the quote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Darwin;
using RalvaRio.Core.Models.Darwin.ProtectionPlans;
using RalvaRio.Core.Models.NorsaLin;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.Models.Quote;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace RalvaRio.Core.PageModels
{
    public class ProtectionPlansProductsPageModel : CustomerJourneyStepPageModel
    {
        /// <summary>
        /// Arguments read by InitializeData. Opportunity, QuoteCalculator and SaveInterviewResponse
        /// are dereferenced there without null checks, so each must be set.
        /// </summary>
        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }

            public Opportunity Opportunity { get; set; }

            public QuoteCalculator QuoteCalculator { get; set; }

            public SaveInterviewResponsesResponse SaveInterviewResponse { get; set; }

            /// <summary>
            /// Number of interview question pages below this page on the navigation stack;
            /// RemoveQuestionsPages removes exactly that many before the page leaves.
            /// </summary>
            public int QuestionsPageCount { get; set; }

            /// <summary>
            /// When true, the page opens with needsSave set, so the button reads SAVE CHANGES and
            /// is enabled whenever save permission is present.
            /// </summary>
            public bool PaymentChanged { get; set; }

            public bool HasSaveQuotePermission { get; set; }
        }

        /// <summary>
        /// Returned by MoreOptions. PricingChangesDetected is set when a plan's price could not be
        /// matched to the expected price, and InitializeData uses it to decide whether to show the
        /// pricing alert.
        /// </summary>
        public class MoreOptionsResult
        {
            public bool PricingChangesDetected;
        }

        #region Private Variables

        private IEndpointService<object> darwinEndpoint;

        private ALNOVIACustomer customer;
        private Opportunity opportunity;

        private SaveInterviewResponsesResponse saveInterviewResponse;

        /// <summary>
        /// Payment type the quote had when the page opened. Switching back to it skips the
        /// confirmation that offers to revisit the interview.
        /// </summary>
        private int initialPaymentTypeId;

        /// <summary>
        /// Target option held between PaymentTypeChanged and ChangePaymentType, because the
        /// confirmation callback only receives the user's answer.
        /// </summary>
        private QuotePaymentOption switchToPaymentOption;
        
        /// <summary>
        /// First quote fetched for each payment type, keyed by type id and filled by
        /// UpdateQuoteObject on a first-time fetch. GetQuoteRequestObject compares against it to
        /// send -1 for values the user has not changed.
        /// </summary>
        private Dictionary<int, QuoteCalculator> quoteInitialCopies { get; set; } = new Dictionary<int, QuoteCalculator>();
        /// <summary>
        /// Last state of the quote for each payment type, stored by ChangePaymentType before
        /// switching away. If the target type has an entry here, the type counts as seen before,
        /// and the entry supplies the request and the grid selection.
        /// </summary>
        private Dictionary<int, QuoteCalculator> quoteWorkingCopies { get; set; } = new Dictionary<int, QuoteCalculator>();

        private int QuestionsPageCount;

        /// <summary>
        /// Set once GetMorePlans succeeds. From then on MoreOptions reuses MoreOptionsPlans instead
        /// of calling the endpoint again.
        /// </summary>
        private bool isMorePlansLoaded;

        private bool paymentChanged;
        /// <summary>
        /// Set by MoreOptions when a plan's price differs from the expected price, and cleared by
        /// UpdateQuoteObject; RecalculateCanExecute reads it.
        /// </summary>
        private bool needsRecalculation;
        /// <summary>
        /// Keeps GetQuote calls from overlapping while a recalculation is running; a save request
        /// ignores this flag.
        /// </summary>
        private bool isGettingQuote;

        private QuoteCalculator quoteCalculator;
        private AbstractQuote quoteTypeHandler;
        private SoughtVehicle quoteVehicle;

        private bool isPaymentGridVisible;
        private int columns;
        private int rows;
        private bool _needsSave;
        private bool isInitialized;

        public SmartCollection<IAddOnPlan> _addOnPlans = new SmartCollection<IAddOnPlan>();

        private ExtendedCommand paymentTypeChangedCommand;
        private ExtendedCommand togglePaymentGridCommand;
        private ExtendedCommand cashDownChangedCommand;
        private ExtendedCommand editGridClickedCommand;
        private ExtendedCommand cellClickedCommand;
        private ExtendedCommand recalculateCommand;
        private ExtendedCommand addPlansCommand;
        private ExtendedCommand windowStickerCommand;

        #endregion

        #region Public Properties

        public IProtectionPlansProductsPage Page { get; set; }
        
        protected override Constants.CustomerJourney.Steps Step => Constants.CustomerJourney.Steps.TypeOfVehicle;

        protected override ALNOVIACustomer LoggingCustomer => customer;

        protected override long? LoggingOpptyId => opportunity?.id;

        protected override Opportunity LoggingOppty => opportunity;

        public List<IAddOnPlan> MoreOptionsPlans { get; set; }

        /// <summary>
        /// Clone of Quote as last returned by the server; CashDownChanged compares the live Quote
        /// with it to detect edits.
        /// </summary>
        private QuoteCalculator lastFetchedQuote { get; set; }

        /// <summary>
        /// The setter also raises PaymentOptions and NumPaymentCols, since both are computed from
        /// the quote.
        /// </summary>
        public QuoteCalculator Quote
        {
            get => quoteCalculator;
            set
            {
                quoteCalculator = value;
                RaisePropertyChanged(nameof(Quote));
                RaisePropertyChanged(() => PaymentOptions);
                RaisePropertyChanged(() => NumPaymentCols);
            }
        }

        public AbstractQuote QuoteTypeHandler
        {
            get => quoteTypeHandler;
            set
            {
                quoteTypeHandler = value;
                RaisePropertyChanged(nameof(QuoteTypeHandler));
            }
        }

        public List<QuotePaymentOption> PaymentOptions
        {
            get
            {
                var retVal = new List<QuotePaymentOption>();

                if (Quote?.PaymentOptions != null)
                {
                    // Keeps only options with type id 0, 715 or 713 and sorts them by id; for
                    // example, options 715, 3424 and 0 become 0 and 715.
                    retVal = Quote.QuotePaymentOptions.FindAll(o => o.TypeId == 0 || o.TypeId == 715 || o.TypeId == 713).OrderBy(o => o.TypeId).ToList();
                }

                return retVal;
            }
        }

        /// <summary>
        /// Payment-type tabs become usable only when the quote type enables them and after the
        /// delayed step in InitializeData has set IsInitialized.
        /// </summary>
        public bool IsPaymentOptionsEnabled => (QuoteTypeHandler?.TypeTabsEnabled ?? false) && IsInitialized;

        public int NumPaymentCols
        {
            get
            {
                var retVal = PaymentOptions.Count;

                // On desktop the column count is capped at 3 with Math.Min; on other devices every
                // filtered option gets its own column.
                if (CrossDeviceInfo.Current.Idiom == Idiom.Desktop)
                {
                    retVal = Math.Min(PaymentOptions.Count, 3);
                }

                return retVal;
            }
        }

        public SoughtVehicle QuoteVehicle
        {
            get => quoteVehicle;
            set
            {
                quoteVehicle = value;
                RaisePropertyChanged(nameof(QuoteVehicle));
                RaisePropertyChanged(() => HasSoughtVehicle);
            }
        }

        public bool HasSoughtVehicle => QuoteVehicle != null;

        public bool IsPaymentGridVisible
        {
            get => isPaymentGridVisible;
            set
            {
                isPaymentGridVisible = value;
                RaisePropertyChanged(nameof(IsPaymentGridVisible));
            }
        }

        public int Columns
        {
            get => columns;
            set
            {
                columns = value;
                RaisePropertyChanged(nameof(Columns));
            }
        }

        public int Rows
        {
            get => rows;
            set
            {
                rows = value;
                RaisePropertyChanged(nameof(Rows));
            }
        }

        /// <summary>
        /// The extra cash-down inputs follow the column count set by DetermineColumnsAndRows;
        /// Columns 2 shows the second input but not the third.
        /// </summary>
        public bool CashDown2Visible => Columns > 1;

        public bool CashDown3Visible => Columns > 2;

        /// <summary>
        /// Each row edit button beyond the first needs both that row to exist and save permission.
        /// </summary>
        public bool Edit2Visible => Rows > 1 && hasSaveQuotePermission;

        public bool Edit3Visible => Rows > 2 && hasSaveQuotePermission;

        /// <summary>
        /// Residual is hidden when there is no quote, when save permission is missing, or for
        /// payment type 0 or 713; any other type shows it. EditGridClicked passes this value to the
        /// row editor.
        /// </summary>
        public bool ShowResidual
        {
            get
            {
                if (Quote == null || !hasSaveQuotePermission || Quote.PaymentType == 0 || Quote.PaymentType == 713)
                {
                    return false;
                }
                
                return true;
            }
        }

        /// <summary>
        /// Cash-down fields hide for payment type 3424, and the one-pay labels show instead. With
        /// no quote the comparison with null is true, so cash down shows.
        /// </summary>
        public bool CashDownVisible => Quote?.PaymentType != 3424;

        public bool OnePayLabelsVisible => !CashDownVisible;

        private bool hasSaveQuotePermission { get; set; }

        /// <summary>
        /// True when a save is pending or any plan is selected; it switches the button text between
        /// ADD PLANS and SAVE CHANGES.
        /// </summary>
        private bool isEdit
        {
            get
            {
                if (!needsSave)
                {
                    return AddOnPlans?.Any(p => p.IsSelected) == true;
                }

                return true;
            }
        }

        /// <summary>
        /// The setter re-raises AddPlansButtonText because isEdit reads this flag. It does not
        /// refresh AddPlansCommand, so callers call ChangeCanExecute themselves.
        /// </summary>
        private bool needsSave
        {
            get => _needsSave;
            set
            {
                _needsSave = value;
                RaisePropertyChanged(() => AddPlansButtonText);
            }
        }

        /// <summary>
        /// The setter also raises IsPaymentOptionsEnabled, because that value depends on this flag.
        /// </summary>
        public override bool IsInitialized
        {
            get => isInitialized;
            protected set
            {
                isInitialized = value;
                RaisePropertyChanged(nameof(IsInitialized));
                RaisePropertyChanged(() => IsPaymentOptionsEnabled);
            }
        }

        public SmartCollection<IAddOnPlan> AddOnPlans
        {
            get => _addOnPlans;
            set
            {
                _addOnPlans = value;
                RaisePropertyChanged(nameof(AddOnPlans));
            }
        }

        public string AddPlansButtonText
        {
            get
            {
                var retVal = "ADD PLANS";

                if (isEdit)
                {
                    retVal = "SAVE CHANGES";
                }

                return retVal;
            }
        }

        public bool HasWindowSticker => QuoteVehicle?.HasWindowSticker ?? false;

        public ExtendedCommand PaymentTypeChangedCommand
        {
            get => paymentTypeChangedCommand;
            set
            {
                paymentTypeChangedCommand = value;
                RaisePropertyChanged(() => PaymentTypeChangedCommand);
            }
        }

        public ExtendedCommand TogglePaymentGridCommand
        {
            get => togglePaymentGridCommand;
            set
            {
                togglePaymentGridCommand = value;
                RaisePropertyChanged(() => TogglePaymentGridCommand);
            }
        }

        public ExtendedCommand CashDownChangedCommand
        {
            get => cashDownChangedCommand;
            set
            {
                cashDownChangedCommand = value;
                RaisePropertyChanged(() => CashDownChangedCommand);
            }
        }

        public ExtendedCommand EditGridClickedCommand
        {
            get => editGridClickedCommand;
            set
            {
                editGridClickedCommand = value;
                RaisePropertyChanged(() => EditGridClickedCommand);
            }
        }

        public ExtendedCommand CellClickedCommand
        {
            get => cellClickedCommand;
            set
            {
                cellClickedCommand = value;
                RaisePropertyChanged(() => CellClickedCommand);
            }
        }

        public ExtendedCommand RecalculateCommand
        {
            get => recalculateCommand;
            set
            {
                recalculateCommand = value;
                RaisePropertyChanged(() => RecalculateCommand);
            }
        }

        public ExtendedCommand AddPlansCommand
        {
            get => addPlansCommand;
            set
            {
                addPlansCommand = value;
                RaisePropertyChanged(() => AddPlansCommand);
            }
        }

        public ExtendedCommand WindowStickerCommand
        {
            get => windowStickerCommand;
            set
            {
                windowStickerCommand = value;
                RaisePropertyChanged(() => WindowStickerCommand);
            }
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// The commands are created before the MessagingCenter subscriptions, because the message
        /// handler calls ChangeCanExecute on RecalculateCommand and AddPlansCommand.
        /// </summary>
        public ProtectionPlansProductsPageModel()
        {
            PaymentTypeChangedCommand = new ExtendedCommand<QuotePaymentOption>(PaymentTypeChanged);
            TogglePaymentGridCommand = new ExtendedCommand(TogglePaymentGrid, TogglePaymentGridCanExecute);
            CashDownChangedCommand = new ExtendedCommand(CashDownChanged);
            EditGridClickedCommand = new ExtendedCommand<string>(EditGridClicked);
            CellClickedCommand = new ExtendedCommand<QuoteCalculator.GridCell>(GridCellClicked);
            RecalculateCommand = new ExtendedCommand(RecalculateClicked, RecalculateCanExecute);
            AddPlansCommand = new ExtendedCommand(AddPlans, AddPlansCanExecute);
            WindowStickerCommand = new ExtendedCommand(ViewWindowSticker);

            // GetMorePlans and GetQuote both post through this one endpoint; Dispose releases it.
            darwinEndpoint = ClientService.AppEndpoint<object>("Darwin");
            
            // When a plan is selected, every other term of the same dealer product is deselected,
            // and then both command states are refreshed. A MoreOptions message shows or hides the
            // extra term rows for that plan instead.
            MessagingCenter.Subscribe<AddOnMessage>(this, AddOnMessage.StaticMessageName, async result =>
            {
                if (result.MessageType == AddOnMessage.MessageTypes.ProductSelected)
                {
                    if (result.AddOn.IsSelected)
                    {
                        foreach (var plan in AddOnPlans.Where(p => p.DealerProductId == result.AddOn.DealerProductId && p.Term != result.AddOn.Term))
                        {
                            plan.IsSelected = false;
                        }
                    }

                    RecalculateCommand.ChangeCanExecute();
                    AddPlansCommand.ChangeCanExecute();
                }

                if (result.MessageType == AddOnMessage.MessageTypes.MoreOptions)
                {
                    await MoreOptions(AddOnPlans, result.AddOn);
                }
            });

            // Row edits arrive as EditableQuoteRow messages named QuoteGridUpdate and are applied
            // by QuoteGridUpdateReceived.
            MessagingCenter.Subscribe<EditableQuoteRow>(this, "QuoteGridUpdate", QuoteGridUpdateReceived);
        }

        #endregion

        /// <summary>
        /// Unsubscribes from both messages first, so no handler runs against the fields nulled
        /// below, then disposes the owned models and both copy dictionaries. base.Dispose runs on
        /// every call, even when this object is already disposed.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    MessagingCenter.Unsubscribe<AddOnMessage>(this, AddOnMessage.StaticMessageName);
                    MessagingCenter.Unsubscribe<EditableQuoteRow>(this, "QuoteGridUpdate");

                    darwinEndpoint?.Dispose();
                    saveInterviewResponse?.Dispose();

                    customer?.Dispose();
                    opportunity?.Dispose();
                    QuoteVehicle?.Dispose();
                    Quote?.Dispose();
                    lastFetchedQuote?.Dispose();
                    QuoteTypeHandler?.Dispose();
                    

                    darwinEndpoint = null;
                    saveInterviewResponse = null;

                    customer = null;
                    opportunity = null;
                    QuoteVehicle = null;
                    Quote = null;
                    lastFetchedQuote = null;
                    QuoteTypeHandler = null;

                    PaymentTypeChangedCommand = null;
                    TogglePaymentGridCommand = null;
                    CashDownChangedCommand = null;
                    EditGridClickedCommand = null;
                    CellClickedCommand = null;
                    RecalculateCommand = null;
                    AddPlansCommand = null;
                    WindowStickerCommand = null;

                    Page = null;

                    Dispose(quoteInitialCopies);
                    quoteInitialCopies = null;
                    Dispose(quoteWorkingCopies);
                    quoteWorkingCopies = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposes each quote held in a copy dictionary and then empties it. An empty dictionary
        /// is only cleared, and a null one is skipped.
        /// </summary>
        private void Dispose(Dictionary<int, QuoteCalculator> copies)
        {
            if (copies != null && copies.Any())
            {
                foreach (var key in copies.Keys)
                {
                    copies[key]?.Dispose();
                }
            }

            copies?.Clear();
        }

        /// <summary>
        /// The order of steps matters here. Quote must be set through UpdateQuoteObject before
        /// initialPaymentTypeId and the plans' SelectedTerm read it. AddOnPlans is replaced only
        /// after the mismatched plans have been re-priced inside the new collection.
        /// </summary>
        public async override Task<bool> InitializeData(object initData)
        {
            IsLoadingText = "Initializing Protection Plans";

            // initData must be an InitArgs; for any other object the as-cast gives null and the
            // reads that follow throw.
            var args = initData as InitArgs;

            customer = args.Customer;
            opportunity = args.Opportunity;
            QuoteVehicle = opportunity.SoughtVehicle;
            hasSaveQuotePermission = args.HasSaveQuotePermission;
            // Passed as a first-time change, so the incoming quote is stored in quoteInitialCopies
            // for its payment type and becomes the baseline for detecting unchanged values.
            UpdateQuoteObject(args.QuoteCalculator, true, false);
            initialPaymentTypeId = Quote.PaymentType;

            // IsPaymentOptionsEnabled stays false until this handler is set and initialization has
            // finished.
            QuoteTypeHandler = await AbstractQuote.GetQuoteType();
            

            saveInterviewResponse = args.SaveInterviewResponse;

            QuestionsPageCount = args.QuestionsPageCount;
            paymentChanged = args.PaymentChanged;
            needsSave = args.PaymentChanged;

            // Front-end and back-end add-ons are merged into one list. Each plan gets the term of
            // the selected grid cell, or null when no cell is selected, and any plan that is not
            // available is forced to unselected.
            var addOnPlans = new List<IAddOnPlan>();
            addOnPlans.AddRange(saveInterviewResponse.AddOns);
            addOnPlans.AddRange(saveInterviewResponse.BackEndAddOns);

            foreach (var addOnPlan in addOnPlans)
            {
                addOnPlan.SelectedTerm = Quote.SelectedGridCell?.Term;

                if (!addOnPlan.IsAvailable)
                {
                    addOnPlan.IsSelected = false;
                }
            }

            // Sorted by Rank before the collection is built, so MoreOptions can insert extra terms
            // right after their parent plan.
            addOnPlans = addOnPlans.OrderBy(p => p.Rank).ToList();

            var addOnPlansCollection = new SmartCollection<IAddOnPlan>(addOnPlans);

            // Each plan with a price mismatch goes through MoreOptions with its PriceToMatch. When
            // one of the plan's other terms has that price, the selection moves to that term. When
            // the plan has no other terms, or none at that price, the plan may be marked red
            // instead. One alert covers all flagged plans.
            if (addOnPlans.Any(p => p.HasPriceMismatch))
            {
                var plansToRefresh = addOnPlans.FindAll(p => p.HasPriceMismatch);

                var showPricingAlert = false;

                foreach (var plan in plansToRefresh)
                {
                    var result = await MoreOptions(addOnPlansCollection, plan, plan.PriceToMatch);

                    if (result.PricingChangesDetected)
                    {
                        showPricingAlert = true;
                    }
                }

                if (showPricingAlert)
                {
                    DisplayAlert("Pricing Changes", "Pricing changes have been detected and are displayed in red. Please review your selections, recalculate and save.");
                }
            }

            AddOnPlans = addOnPlansCollection;

            RaisePropertyChanged(() => AddPlansButtonText);

            TogglePaymentGridCommand.ChangeCanExecute();
            RecalculateCommand.ChangeCanExecute();
            AddPlansCommand.ChangeCanExecute();

            // Runs in the background without being awaited, so InitializeData returns true at
            // once. After 1.5 seconds of loading state it sets IsInitialized on the main thread,
            // which enables the payment tabs, and clears the loading state.
            Task.Run(async () =>
            {
                IsLoadingData = true;

                await Task.Delay(1500);

                Device.BeginInvokeOnMainThread(() =>
                {
                    IsInitialized = true;
                    IsLoadingData = false;
                });
            });

            return true;
        }
        
        /// <summary>
        /// Loads the full plan list, then collects the other terms of the same dealer product. With
        /// none, the plan shows Options: N/A and is flagged red if a given matchPrice differs. A
        /// plan showing Show Options gets its options inserted under it the first time or made
        /// visible again later. When a price is being matched, the selection moves to the option at
        /// that price. A plan showing Hide Options hides them again. Any other text leaves the list
        /// as it is.
        /// </summary>
        private async Task<MoreOptionsResult> MoreOptions(SmartCollection<IAddOnPlan> addOnPlans, IAddOnPlan addOnPlan, decimal? matchPrice = null)
        {
            var retVal = new MoreOptionsResult();

            // If the load fails, isMorePlansLoaded stays false, so the block below is skipped, no
            // pricing change is reported, and the next call tries the load again.
            if (!isMorePlansLoaded)
            {
                IsLoadingText = matchPrice != null ? "Retrieving Current Prices" : "Retrieving Options";

                var response = await GetMorePlans();

                IsLoadingText = string.Empty;

                if (response != null)
                {
                    MoreOptionsPlans = new List<IAddOnPlan>();
                    MoreOptionsPlans.AddRange(response.AddOns);
                    MoreOptionsPlans.AddRange(response.BackEndAddOns);

                    // The loaded options get the same term and availability handling as the first
                    // plans in InitializeData.
                    foreach (var addOnPlan2 in MoreOptionsPlans)
                    {
                        addOnPlan2.SelectedTerm = Quote.SelectedGridCell?.Term;

                        if (!addOnPlan2.IsAvailable)
                        {
                            addOnPlan2.IsSelected = false;
                        }
                    }
                }
            }

            if (isMorePlansLoaded)
            {
                // Same dealer product, different term, sorted by term. For example, a plan with
                // term 36 and loaded terms 60, 24 and 36 gives options 24 and 60.
                var moreProductOptions = MoreOptionsPlans.FindAll(mp => mp.DealerProductId == addOnPlan.DealerProductId && mp.Term != addOnPlan.Term).OrderBy(mp => mp.Term).ToList();

                if (moreProductOptions.Count == 0)
                {
                    addOnPlan.MoreOptionsText = "Options: N/A";
                    addOnPlan.IsMoreOptionsEnabled = false;

                    if (matchPrice != null)
                    {
                        if (!addOnPlan.Price.Equals(matchPrice.Value))
                        {
                            addOnPlan.PriceColor = Color.Red;
                            needsRecalculation = true;
                            needsSave = true;
                            retVal.PricingChangesDetected = true;
                        }
                    }

                    return retVal;
                }

                // Captured before the list changes so ScrollTo can restore it. A page that is not
                // an IScrollablePage gives the default point.
                var currentScrollPosition = (Page as IScrollablePage)?.GetScrollPosition() ?? new Point();

                if (addOnPlan.MoreOptionsText == "Show Options")
                {
                    // An IsOption entry for the same product means the options were already
                    // inserted under this plan, so they are only made visible again rather than
                    // inserted twice.
                    var productHasOptions = addOnPlans.Any(ap => ap.DealerProductId == addOnPlan.DealerProductId && ap.IsOption);

                    if (!productHasOptions)
                    {
                        if (matchPrice != null)
                        {
                            // The option whose price equals matchPrice takes the selection from
                            // the original plan, and both are Reset. With no match the plan turns
                            // red, and recalculation and save become needed.
                            var matchedProductOption = moreProductOptions.FirstOrDefault(p => p.Price.Equals(matchPrice.Value));

                            if (matchedProductOption != null)
                            {
                                addOnPlan.IsSelected = false;
                                matchedProductOption.IsSelected = true;
                                addOnPlan.Reset();
                                matchedProductOption.Reset();
                            }
                            else
                            {
                                addOnPlan.PriceColor = Color.Red;
                                needsRecalculation = true;
                                needsSave = true;
                                retVal.PricingChangesDetected = true;
                            }
                        }
                        else
                        {
                            // Without a price to match, the call came from the MoreOptions
                            // message, so the loading indicator shows briefly before the insert.
                            IsLoadingData = true;
                            await Task.Delay(50);
                        }

                        var addOnPlanIndex = addOnPlans.IndexOf(addOnPlan);
                        // Inserting at index + 1 keeps the options directly beneath their parent
                        // plan.
                        addOnPlans.InsertRange(addOnPlanIndex + 1, moreProductOptions);

                        IsLoadingData = false;
                    }
                    else
                    {
                        foreach (var mop in moreProductOptions)
                        {
                            mop.IsVisible = true;
                        }
                    }

                    addOnPlan.MoreOptionsText = "Hide Options";

                    ScrollTo(currentScrollPosition);

                    return retVal;
                }

                if (addOnPlan.MoreOptionsText == "Hide Options")
                {
                    addOnPlan.MoreOptionsText = "Show Options";
                    
                    foreach (var mop in moreProductOptions)
                    {
                        mop.IsVisible = false;
                    }
                    
                    ScrollTo(currentScrollPosition);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Restores the scroll position only when the device reports the iOS platform together with
        /// the TV idiom; on any other combination it does nothing. The scroll runs after a 5 ms
        /// delay, on the main thread.
        /// </summary>
        private void ScrollTo(Point scrollPosition)
        {
            if (CrossDeviceInfo.Current.Platform == Platform.iOS && CrossDeviceInfo.Current.Idiom == Idiom.TV)
            {
                Task.Run(async () =>
                {
                    await Task.Delay(5);

                    ThreadHelper.InvokeOnMainThread(async () =>
                    {
                        await (Page as IScrollablePage)?.ScrollTo(scrollPosition, false);
                    });
                });
            }
        }

        /// <summary>
        /// Posts the interview session token to the GetMorePlans method. The response is returned
        /// only when both the call and its result report success, which also sets
        /// isMorePlansLoaded. Any failure is logged, using the server's friendly text when present,
        /// and null is returned rather than an exception.
        /// </summary>
        private async Task<GetMoreProductsResponse> GetMorePlans()
        {
            GetMoreProductsResponse retVal = null;
            var errorMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get more plans");

            try
            {
                IsLoadingData = true;

                var payload = new GetMoreProductsRequest
                {
                    SessionToken = saveInterviewResponse.SessionToken
                };

                var query = new DarwinQuery
                {
                    Method = DarwinQuery.Methods.GetMorePlans
                };

                var response = await darwinEndpoint.PostAsync<GetMoreProductsResponse, GetMoreProductsRequest>(payload, query: query);

                if (response.Success)
                {
                    if (response?.Result?.Success == true)
                    {
                        retVal = response.Result;

                        isMorePlansLoaded = true;
                    }
                }

                if (retVal?.Success != true)
                {
                    errorMessage = response?.Result?.FriendlyErrorText ?? errorMessage;
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception exception)
            {
                LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType(), nameof(GetMorePlans)), errorMessage));
            }
            finally
            {
                IsLoadingData = false;
            }

            return retVal;
        }

        /// <summary>
        /// A tap on the current type does nothing. Going back to the type the page opened with
        /// switches at once, without the interview. Any other type first asks whether to revisit
        /// the interview questions, and the callback passes the answer on.
        /// </summary>
        private async void PaymentTypeChanged(QuotePaymentOption paymentOption)
        {
            if (Quote.PaymentType == paymentOption.TypeId.Value)
            {
                return;
            }

            switchToPaymentOption = paymentOption;

            if (switchToPaymentOption.TypeId.Value == initialPaymentTypeId)
            {
                await ChangePaymentType(false);
            }
            else
            {
                DisplayConfirmation("Protection Plans", "It is highly recommended for product and pricing accuracy to re-visit the interview questions when changing payment types. Would you like to go to the interview questions now?", ChangePaymentTypeConfirmationCallback, "OK", "CANCEL");
            }
        }

        private async void ChangePaymentTypeConfirmationCallback(bool gotoInterview)
        {
            await ChangePaymentType(gotoInterview);
        }

        /// <summary>
        /// Stores the current quote as the working copy for the type being left. A first visit to
        /// the target type then fetches a fresh quote and records it as the initial copy; a return
        /// visit builds the request from the stored copy and restores its grid selection. For
        /// example, switching 715 to 0 to 715 stores the 715 copy, fetches 0 fresh, and then reuses
        /// the 715 copy.
        /// </summary>
        private async Task ChangePaymentType(bool gotoInterview)
        {
            paymentChanged = true;

            quoteWorkingCopies[Quote.PaymentType] = Quote.Clone();

            var isFirstTimePaymentChange = !quoteWorkingCopies.ContainsKey(switchToPaymentOption.TypeId.Value);

            // The live Quote's type is changed before GetQuote, so the request and the copy
            // lookups use the new type.
            Quote.PaymentType = switchToPaymentOption.TypeId.Value;

            if (await GetQuote(false, isFirstTimePaymentChange, !isFirstTimePaymentChange))
            {
                if (gotoInterview)
                {
                    // Going to the interview removes the old question pages and pushes a fresh
                    // questions page that restarts the session with the current quote. This page
                    // is then removed from the stack.
                    await RemoveQuestionsPages();

                   var initArgs = new ProtectionPlansQuestionsPageModel.InitArgs
                    {
                        Customer = customer,
                        Opportunity = opportunity,
                        QuoteCalculator = Quote,
                        RestartSession = true,
                        RestartSessionToken = saveInterviewResponse.SessionToken,
                        PaymentTypeChanged = true,
                        HasSaveQuotePermission = hasSaveQuotePermission
                    };

                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<ProtectionPlansQuestionsPageModel, ProtectionPlansQuestionsPageModel.InitArgs>(initArgs, true));
                    await NavigationService.RemovePage(InstanceID, true);
                }
                else
                {
                    // Staying on the page only marks a save as pending and refreshes the grid
                    // toggle and save commands.
                    needsSave = true;

                    TogglePaymentGridCommand.ChangeCanExecute();
                    AddPlansCommand.ChangeCanExecute();
                }
            }
        }

        /// <summary>
        /// Returns false without a request while another recalculation is running. The request
        /// quote and both add-on lists go to the Quote method when saving, or to the GetQuote
        /// method otherwise. On success UpdateQuoteObject takes the result, and a save also logs
        /// two events. Failures are logged and return false, and the busy and loading flags are
        /// cleared in every case.
        /// </summary>
        private async Task<bool> GetQuote(bool isSaving, bool isFirstTimePaymentChange = false, bool getWorkingCopy = false)
        {
            if (isGettingQuote && !isSaving)
            {
                return false;
            }

            isGettingQuote = true;

            var retVal = false;

            var loadingText = isSaving ? "Saving Changes" : "Recalculating";
            var messaging = isSaving ? "add the protection plans" : "get the updated quote information";
            var errorMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, messaging);

            try
            {
                IsLoadingText = loadingText;
                IsLoadingData = true;

                var requestQuote = GetQuoteRequestObject(getWorkingCopy);

                var slice = isSaving ? DarwinQuery.Methods.Quote : DarwinQuery.Methods.GetQuote;

                var query = new DarwinQuery
                {
                    Method = slice
                };

                var payload = QuoteCalculatorParms.CreateFrom(requestQuote, opportunity.id, saveInterviewResponse.SessionToken, isSaving, false, false, isFirstTimePaymentChange, QuoteCalculatorParms.CreditScoreOptions.Unchanged);
                // Merges the current plan choices into the payload's front-end and back-end add-on
                // lists, keeping one entry per dealer product.
                CreateAddOnsParamList(payload.AddOns);
                CreateAddOnsParamList(payload.BackEndAddOns);

                var response = await darwinEndpoint.PostAsync<QuoteCalculator, QuoteCalculatorParms>(payload, query: query);

                if (response.Success)
                {
                    if (response?.Result?.Success == true)
                    {
                        UpdateQuoteObject(response.Result, isFirstTimePaymentChange, getWorkingCopy);
                        if (isSaving)
                        {
                            // Save the event that the quote was edited (amplitude)
                            Logger.LogEvent(QuoteEventLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion,
                                QuoteEventLoggingInfo.EventTypes.Updated));

                            // Save the event that the quote was completed
                            var eventType = hasSaveQuotePermission
                                ? QuoteEventLoggingInfo.EventTypes.Submitted
                                : QuoteEventLoggingInfo.EventTypes.PendingCreditApproval;
                            // With save permission the combined event is logged as Submitted;
                            // without it, as PendingCreditApproval.
                            var combinedEvent = QuoteEventLoggingInfo.CreateCombinedEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion, eventType);
                            Logger.LogEvent(combinedEvent);
                        }

                        retVal = true;
                    }
                }

                // A failed call and an unsuccessful result both reach the catch below, with the
                // server's friendly text when one is given.
                if (response.Result?.Success != true)
                {
                    errorMessage = response.Result?.FriendlyErrorText ?? errorMessage;
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception exception)
            {
                LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType(), nameof(GetQuote)), errorMessage));
            }
            finally
            {
                isGettingQuote = false;
                IsLoadingData = false;
            }

            return retVal;
        }

        /// <summary>
        /// Goes through the AddOnPlans of type T. A plan whose dealer product is not in the list
        /// yet is added; a selected plan replaces the entry already there for its product. For
        /// example, product 7 with term 36 unselected and then term 60 selected leaves only the 60
        /// entry; if neither is selected, the 36 entry stays.
        /// </summary>
        private void CreateAddOnsParamList<T>(List<T> paramList) where T : BaseAddOn
        {
            foreach (var addOn in AddOnPlans.OfType<T>())
            {
                var productChoice = paramList.FirstOrDefault(p => p.DealerProductId == addOn.DealerProductId);

                if (productChoice == null)
                {
                    paramList.Add(addOn);
                }
                else if (addOn.IsSelected)
                {
                    paramList.Remove(productChoice);
                    paramList.Add(addOn);
                }
            }
        }

        /// <summary>
        /// Always sends a clone, never Quote itself. Balance, trade-in, price, rebate and discount
        /// fields are always -1, and for the Rate payment type so are the three terms. A return to
        /// a type sends its stored working copy with the grid selection cleared. Otherwise any cash
        /// down, sell rate or residual factor equal to the type's initial copy is sent as -1, as is
        /// a grid selection that has not moved.
        /// </summary>
        private QuoteCalculator GetQuoteRequestObject(bool getWorkingCopy)
        {
            if (Quote == null)
            {
                return null;
            }

            var requestQuote = Quote.Clone();

            if (getWorkingCopy && quoteWorkingCopies.ContainsKey(Quote.PaymentType))
            {
                requestQuote = quoteWorkingCopies[Quote.PaymentType].Clone();
            }

            requestQuote.Balance = -1m;
            requestQuote.TradeInPayoff = -1m;
            requestQuote.TradeInAllowance = -1m;
            requestQuote.Price = -1m;
            requestQuote.Rebates = -1m;
            requestQuote.Discount = -1m;

            if (Quote.SelectedPaymentType == PaymentTypes.Rate)
            {
                requestQuote.Term1 = -1;
                requestQuote.Term2 = -1;
                requestQuote.Term3 = -1;
            }

            if (getWorkingCopy)
            {
                requestQuote.SelectedGridRow = -1;
                requestQuote.SelectedGridColumn = -1;
                requestQuote.SelectedGridPosition = -1;

                return requestQuote;
            }
            
            // A type with no initial copy yet sends its values as they are, apart from the fields
            // set to -1 above.
            if (!quoteInitialCopies.ContainsKey(Quote.PaymentType))
            {
                return requestQuote;
            }
            
            var initialQuote = quoteInitialCopies[Quote.PaymentType];

            // For example, CashDown1 of 1000 in both the initial copy and the request becomes -1,
            // while CashDown2 changed from 0 to 500 is sent as 500.
            if (requestQuote.CashDown1 == initialQuote.CashDown1)
            {
                requestQuote.CashDown1 = -1m;
            }

            if (requestQuote.CashDown2 == initialQuote.CashDown2)
            {
                requestQuote.CashDown2 = -1m;
            }

            if (requestQuote.CashDown3 == initialQuote.CashDown3)
            {
                requestQuote.CashDown3 = -1m;
            }

            if (requestQuote.SellRate1 == initialQuote.SellRate1)
            {
                requestQuote.SellRate1 = -1m;
            }

            if (requestQuote.SellRate2 == initialQuote.SellRate2)
            {
                requestQuote.SellRate2 = -1m;
            }

            if (requestQuote.SellRate3 == initialQuote.SellRate3)
            {
                requestQuote.SellRate3 = -1m;
            }

            if (requestQuote.ResidualFactor1 == initialQuote.ResidualFactor1)
            {
                requestQuote.ResidualFactor1 = -1m;
            }

            if (requestQuote.ResidualFactor2 == initialQuote.ResidualFactor2)
            {
                requestQuote.ResidualFactor2 = -1m;
            }

            if (requestQuote.ResidualFactor3 == initialQuote.ResidualFactor3)
            {
                requestQuote.ResidualFactor3 = -1m;
            }

            if (requestQuote.SelectedGridPosition == initialQuote.SelectedGridPosition)
            {
                requestQuote.SelectedGridRow = -1;
                requestQuote.SelectedGridColumn = -1;
                requestQuote.SelectedGridPosition = -1;
            }

            return requestQuote;
        }

        /// <summary>
        /// Drops cells with cash down -1 or term INVALID_VAL_255, sets each cell's rate display
        /// from the company option, and sizes the grid. On a return visit the grid selection comes
        /// from the working copy; on a normal refresh it comes from the current Quote; a first-time
        /// fetch keeps the server's. The selected payment option takes the monthly payment of the
        /// selected cell, and the other options keep their earlier payment and balance. Finally
        /// Quote is replaced and the recalculation flags are cleared.
        /// </summary>
        private void UpdateQuoteObject(QuoteCalculator updatedQuote, bool isFirstTimePaymentChange = false, bool getWorkingCopy = false)
        {
            updatedQuote.Cells = updatedQuote.Cells.Where(cell => cell.CashDown != -1m && cell.Term != QuoteCalculator.INVALID_VAL_255).ToList();

            foreach (var cell in updatedQuote.Cells)
            {
                cell.ShowRate = UserRules.HasCompanyOption("EnhancedMWShowRates");
            }

            DetermineColumnsAndRows(updatedQuote);
            
            if (getWorkingCopy)
            {
                if (quoteWorkingCopies.ContainsKey(updatedQuote.PaymentType))
                {
                    var savedQuote = quoteWorkingCopies[updatedQuote.PaymentType];

                    updatedQuote.SelectedGridRow = savedQuote.SelectedGridRow;
                    updatedQuote.SelectedGridCell = savedQuote.SelectedGridCell;
                    updatedQuote.SelectedGridPosition = savedQuote.SelectedGridPosition;
                }
            }
            else if (!isFirstTimePaymentChange && Quote != null)
            {
                updatedQuote.SelectedGridRow = Quote.SelectedGridRow;
                updatedQuote.SelectedGridCell = Quote.SelectedGridCell;
                updatedQuote.SelectedGridPosition = Quote.SelectedGridPosition;
            }

            foreach (var paymentOption in updatedQuote.QuotePaymentOptions)
            {
                var existingOption = Quote?.QuotePaymentOptions?.FirstOrDefault(po => po.TypeId == paymentOption.TypeId);

                if (existingOption != null)
                {
                    if (existingOption.Selected)
                    {
                        // The cell is matched by Index against the SelectedGridPosition restored
                        // above, so the payment carried over follows the kept selection.
                        var selectedCell = updatedQuote.Cells.FirstOrDefault(c => c.Index == updatedQuote.SelectedGridPosition);
                        if (selectedCell != null)
                        {
                            paymentOption.MonthlyPayment = (double)selectedCell.MonthlyPayment;
                        }
                    }
                    else
                    {
                        paymentOption.MonthlyPayment = existingOption.MonthlyPayment;
                        paymentOption.Balance = existingOption.Balance;
                    }
                }
            }

            Quote = updatedQuote;
            Quote.SelectedQuotePaymentOption = Quote.QuotePaymentOptions.FirstOrDefault(p => p.Selected);
            
            // CashDownChanged compares Quote against this clone. On a first-time fetch the same
            // clone also becomes the initial copy for the type.
            lastFetchedQuote = Quote.Clone();
            
            if (isFirstTimePaymentChange)
            {
                quoteInitialCopies[lastFetchedQuote.PaymentType] = lastFetchedQuote;
            }

            needsRecalculation = false;

            foreach (var addOnPlan in AddOnPlans)
            {
                addOnPlan.NeedsRecalculation = false;
            }

            RecalculateCommand.ChangeCanExecute();
        }

        private void TogglePaymentGrid()
        {
            IsPaymentGridVisible = !IsPaymentGridVisible;
        }

        /// <summary>
        /// The toggle needs more than one grid cell, and with no quote the check is false. When the
        /// toggle is disabled the grid is also hidden, so an open grid closes once the quote has
        /// only one cell.
        /// </summary>
        private bool TogglePaymentGridCanExecute()
        {
            var retVal = Quote?.Cells?.Count > 1;

            if (!retVal)
            {
                IsPaymentGridVisible = false;
            }

            return retVal;
        }

        /// <summary>
        /// Columns count the cash-down values that are zero or more, with OnePay always 3. Rows
        /// count the terms that are not INVALID_VAL_255. For example, CashDown2 of 0 with CashDown3
        /// of -1 gives 2 columns, and a valid Term2 with an invalid Term3 gives 2 rows. The
        /// visibility properties that depend on these counts are raised at the end.
        /// </summary>
        private void DetermineColumnsAndRows(QuoteCalculator quote)
        {
            if (quote == null)
            {
                return;
            }

            if (quote.SelectedPaymentType == PaymentTypes.OnePay)
            {
                Columns = 3;
            }
            else if (quote.CashDown3 >= 0)
            {
                Columns = 3;
            }
            else if (quote.CashDown2 >= 0)
            {
                Columns = 2;
            }
            else
            {
                Columns = 1;
            }

            if (quote.Term3 != QuoteCalculator.INVALID_VAL_255)
            {
                Rows = 3;
            }
            else if (quote.Term2 != QuoteCalculator.INVALID_VAL_255)
            {
                Rows = 2;
            }
            else
            {
                Rows = 1;
            }

            RaisePropertyChanged(() => CashDown2Visible);
            RaisePropertyChanged(() => CashDown3Visible);
            RaisePropertyChanged(() => Edit2Visible);
            RaisePropertyChanged(() => Edit3Visible);
        }

        /// <summary>
        /// Recalculates only when Quote differs from the last server result, then marks the payment
        /// as changed and a save as pending.
        /// </summary>
        private async void CashDownChanged()
        {
            if (!lastFetchedQuote.Equals(Quote))
            {
                await Recalculate();

                paymentChanged = true;
                needsSave = true;
                
                AddPlansCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Opens the row editor for grid row 1, 2 or 3 with that row's term, sell rate and residual
        /// factor; any other index opens nothing.
        /// </summary>
        private async void EditGridClicked(string index)
        {
            var newPopupPage = new EditQuoteGridPopup();

            EditQuoteGridPopupPageModel popupPageModel = null;

            if (index == "1")
            {
                popupPageModel = new EditQuoteGridPopupPageModel(1, Quote.Term1, Quote.SellRate1, Quote.ResidualFactor1, ShowResidual);
            }
            else if (index == "2")
            {
                popupPageModel = new EditQuoteGridPopupPageModel(2, Quote.Term2, Quote.SellRate2, Quote.ResidualFactor2, ShowResidual);
            }
            else if (index == "3")
            {
                popupPageModel = new EditQuoteGridPopupPageModel(3, Quote.Term3, Quote.SellRate3, Quote.ResidualFactor3, ShowResidual);
            }

            if (popupPageModel != null)
            {
                newPopupPage.BindingContext = popupPageModel;

                await NavigationService.PushPopUpPage(newPopupPage);
            }
        }

        /// <summary>
        /// Copies the tapped cell's monthly payment onto the selected payment option and raises
        /// Quote so the bindings refresh, then marks a save as pending.
        /// </summary>
        private void GridCellClicked(QuoteCalculator.GridCell cell)
        {
            Quote.SelectedQuotePaymentOption.MonthlyPayment = (double)cell.MonthlyPayment;
            
            RaisePropertyChanged(nameof(Quote));

            paymentChanged = true;
            needsSave = true;
            
            AddPlansCommand.ChangeCanExecute();
        }

        /// <summary>
        /// Applies the edited term, sell rate and residual factor to row 1, 2 or 3 of the live
        /// Quote, comparing against a clone taken first. Only when something changed are the
        /// payment options cleared and a recalculation run, after which a save becomes pending.
        /// </summary>
        private async void QuoteGridUpdateReceived(EditableQuoteRow UpdatedRow)
        {
            var currentQuote = Quote.Clone();

            if (UpdatedRow.Key == 1)
            {
                Quote.SellRate1 = UpdatedRow.SellRate;
                Quote.Term1 = UpdatedRow.Term;
                Quote.ResidualFactor1 = UpdatedRow.ResidualFactor;
            }
            else if (UpdatedRow.Key == 2)
            {
                Quote.SellRate2 = UpdatedRow.SellRate;
                Quote.Term2 = UpdatedRow.Term;
                Quote.ResidualFactor2 = UpdatedRow.ResidualFactor;
            }
            else if (UpdatedRow.Key == 3)
            {
                Quote.SellRate3 = UpdatedRow.SellRate;
                Quote.Term3 = UpdatedRow.Term;
                Quote.ResidualFactor3 = UpdatedRow.ResidualFactor;
            }

            if (!Quote.Equals(currentQuote))
            {
                Quote.PaymentOptions = null;
                await Recalculate();

                paymentChanged = true;
                needsSave = true;
                
                AddPlansCommand.ChangeCanExecute();
            }
        }

        private async void RecalculateClicked()
        {
            await Recalculate();
        }

        private async Task Recalculate()
        {
            await GetQuote(false);
        }

        /// <summary>
        /// Enabled when a price mismatch has set needsRecalculation or any plan reports
        /// NeedsRecalculation; UpdateQuoteObject clears both.
        /// </summary>
        private bool RecalculateCanExecute()
        {
            return needsRecalculation || AddOnPlans.Any(p => p.NeedsRecalculation);
        }

        /// <summary>
        /// Removes QuestionsPageCount pages, each time the one just below the top of the stack, so
        /// this page stays on top. For example, a stack of 5 with a count of 2 removes index 3 and
        /// then index 2.
        /// </summary>
        private async Task RemoveQuestionsPages()
        {
            for (int i = 1; i <= QuestionsPageCount; i++)
            {
                var stackLength = CurrentPage.Navigation.NavigationStack.Count;
                var pageRemovalIndex = stackLength - 2;

                await NavigationService.RemovePage(pageRemovalIndex, true);
            }
        }

        /// <summary>
        /// Saves through GetQuote in save mode. Only when the save succeeds are the question pages
        /// removed and the page popped with arguments that ask for the quote to be reloaded.
        /// </summary>
        private async void AddPlans()
        {
            if (await GetQuote(true))
            {
                await RemoveQuestionsPages();

                var returnArgs = new NorsaLinNewPageModel.ReturnArgs
                {
                    ReloadQuote = true,
                    ExternalChanges = true,
                    QuoteChangedMessage = "Quote Edited (Protection Plans Changed)"
                };

                await NavigationService.PopPage(returnArgs, true, true);
            }
        }

        /// <summary>
        /// Never enabled without save permission; otherwise enabled when a save is pending or any
        /// plan is dirty.
        /// </summary>
        private bool AddPlansCanExecute()
        {
            if (!hasSaveQuotePermission)
            {
                return false;
            }

            if (!needsSave)
            {
                return AddOnPlans.Any(p => p.IsDirty);
            }

            return true;
        }

        /// <summary>
        /// On Android the sticker address is wrapped in a GetPDF helper query on the client's
        /// default base URL; other platforms load it directly. The popup is bound to its page model
        /// and set up as a zoomable PDF viewer before it is pushed.
        /// </summary>
        private async void ViewWindowSticker()
        {
            var stickerUrl = QuoteVehicle.WindowStickerUrl;

            if (CrossDeviceInfo.Current.Platform == Platform.Android)
            {
                var encodedFilePayload = new HelperQuery
                {
		            Method = HelperQuery.Methods.GetPDF,
		            PDFUrl = stickerUrl
	            };
	            stickerUrl = ServiceHelper.ClientService.DefaultBaseUrl + encodedFilePayload.BuildUrl();
            }

			var newPopupPage = new WebViewPopupPage 
            {
                Title = "Window Sticker"
            };
            var popupPageModel = new WebViewPopupPageModel();
            newPopupPage.BindingContext = popupPageModel;

            var initArgs = new WebViewPopupPageModel.InitArgs
            {
                Url = stickerUrl,
                TitleBarText = "Window Sticker",
                IsPdfViewer = true,
                ZoomEnabled = true,
                ShowLoadingIndicator = true
            };

            popupPageModel.Init(initArgs);

            await ServiceHelper.NavigationService.PushPopUpPage(newPopupPage);
        }
    }
}
