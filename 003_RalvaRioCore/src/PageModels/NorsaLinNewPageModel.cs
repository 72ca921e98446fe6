/*
 * Drives the quote step of a customer journey: it loads the opportunity's quote from the server
 * through QuoteQuery, shows it as a payment grid, and lets the user change cash down, terms,
 * rates, residuals, trade, price and mileage. Each change goes back through GetQuote, which
 * compares the quote with LastSavedQuote and sends every value that has not changed as -1, then
 * replaces Quote with the server's answer. GetQuote, the visibility properties and the chat code
 * all read the same fields: Quote, LastFetchedQuote, LastSavedQuote, InitialLoadDone and
 * loadingQuote. Init must set Customer and Opportunity before InitializeData runs. ViewIsAppearing
 * and ViewIsDisappearing add and remove the message subscriptions. Negotiation chat and new-quote
 * detection run by REST polling, with an optional socket channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Essentials;
using FreshMvvm;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Models.Darwin;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;

using CalcConstants = RalvaRio.Util.Helpers.Constants.Calculators;
using CustomerJourney = RalvaRio.Util.Helpers.Constants.CustomerJourney;
using EstimateType = RalvaRio.Util.Helpers.Constants.Estimate.CalculatorType;
using ExMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;
using PageTypes = RalvaRio.Util.Helpers.Constants.PageTypes;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;

using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.Models.NorsaLin;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Core.Models.MobileWorksheets;
using Message = RalvaRio.Core.Models.MobileWorksheets.Message;
using SocketIOClient;
using Newtonsoft.Json;

namespace RalvaRio.Core.PageModels
{
    public class NorsaLinNewPageModel : CustomerJourneyStepPageModel
    {
        public bool IsDemo { get; }
        public ICommand PaymentTypeChangedCommand { get; }
        public ICommand CompletedCommand { get; }
        public ICommand SubmitOfferCommand { get; }
        public ICommand ChangePlansClickedCommand { get; }
        public ICommand CellClickedCommand { get; }
        public ICommand CashDownChangedCommand { get; }
        public ICommand ApplyTradeClickedCommand { get; }
        public ICommand AddVehicleClickedCommand { get; }
        public ICommand GetCreditScoreClickedCommand { get; }
        public ICommand WorksheetsButtonClickedCommand { get; }
        public ICommand LeaseCashDownCommand { get; }
        /// <summary>
        /// Has a private setter only so that Dispose can clear it to null.
        /// </summary>
        public ICommand QuoteHistoryCommand { get; private set; }
        public Command<string> EditGridClickedCommand { get; }
        public ExtendedCommand WindowStickerCommand { get; }

        protected override CustomerJourney.Steps Step
        {
            get { return CustomerJourney.Steps.Quote; }
        }

        public override bool UnregisterUnsubscribeOnDisappearing
        {
            get { return false; }
        }

        // Using the existing table that holds the sell rate ceiling setting for the company (4725), this will now also hold the setting for
        // newly added hideBookValue setting.
        private const int HIDE_BOOK_VALUE_SETTING = 4736;

        private IEndpointService<InventorySearch> inventoryVinEndpoint;
        private IEndpointService<VehicleValuation> tradeinBookValueEndpoint;
        private IEndpointService<Company> tradeinCompanyEndpoint;
        private IEndpointService<ApplicationSetting> applicationSettingEndpoint;
        private IEndpointService<object> quoteEndpoint;
        private IDarwinEndpointService darwinEndpoint;
        private IEndpointService<InventoryItem> inventoryItemEndpoint;
        private readonly IAppService appService;
        /// <summary>
        /// Set once SetQuoteVehicle has seeded an empty quote price from the vehicle's display
        /// price. Nothing in this class clears it, so the seeding happens at most once per page
        /// model, even if the user later clears the price.
        /// </summary>
        private bool isQuotePriceInitialized = false;
        private string darwinProductCode = string.Empty;
        /// <summary>
        /// Set to true by LaunchDarwin just before the browser opens. The AppEvent handler clears
        /// it on the next Resumed event and reloads the quote, so only the first resume after a
        /// launch triggers a reload.
        /// </summary>
        private bool reloadOnResume = false;
        /// <summary>
        /// True until the first ViewIsAppearing finishes. InitializeData sets up the negotiation
        /// channel itself, so the first appearance skips that step.
        /// </summary>
        private bool isInitialPageLoad = true;
        /// <summary>
        /// True while Reload runs, and set early by the resume handler. ViewIsAppearing then does
        /// not start a second channel setup while the reload is doing one.
        /// </summary>
        private bool isReloading = false;
        /// <summary>
        /// Once this is true, ScheduleRecurringEvents and
        /// MonitorNegotiationChannelConnectionAttempt return at once. Nothing here sets it back to
        /// false, so each page model starts at most one polling loop.
        /// </summary>
        private bool recurringEventsScheduled = false;
        /// <summary>
        /// MonitorNegotiationChannelConnectionAttempt waits this long plus 5000 ms: 30 000 + 5 000
        /// = 35 000 ms before it checks whether the socket connected.
        /// </summary>
        private static TimeSpan NEGOTIATION_CHANNEL_CONNECTION_TIMEOUT = TimeSpan.FromSeconds(30);
        /// <summary>
        /// While this is false, SetUpNegotiationChannel only schedules the polling loop and returns
        /// before any socket is created.
        /// </summary>
        private const bool NEGOTIATION_CHANNEL_ENABLED = false;
        /// <summary>
        /// Read by GetQuote: while it is false, a trade-in allowance equal to LastSavedQuote's is
        /// sent as -1, even before InitialLoadDone. A save by a user with save permission resets it
        /// to false.
        /// </summary>
        private bool tradeinAllowanceUpdated = false;
        private bool creditScoreLinkVisible;
        private CreditIntegrationPartners creditPartners;
        private SoughtVehicle quoteVehicle;

        public bool CreditScoreLinkVisible
        {
            get => creditScoreLinkVisible;
            set
            {
                creditScoreLinkVisible = value;
                RaisePropertyChanged("CreditScoreLinkVisible");
            }
        }

        public CreditIntegrationPartners CreditPartners
        {
            get => creditPartners;
            set
            {
                creditPartners = value;
                RaisePropertyChanged("CreditPartners");
            }
        }

        public SoughtVehicle QuoteVehicle
        {
            get => quoteVehicle;
            set
            {
                quoteVehicle = value;
                RaisePropertyChanged("QuoteVehicle");
            }
        }

        public bool HasWindowSticker
        {
            get
            {
                // A null QuoteVehicle gives false. GetWindowSticker raises this property in its
                // finally block, so the binding refreshes whether or not the lookup succeeded.
                return QuoteVehicle?.HasWindowSticker ?? false;
            }
        }

        public string QuotePriceLabel
        {
            // Recomputed by VehicleRules on each read. SetQuoteVehicle raises it after the vehicle
            // or the price changes.
            get => VehicleRules.QuotePriceLabel(QuoteVehicle, Quote);
        }

        private int columns;
        public int Columns
        {
            get => columns;
            set
            {
                columns = value;
                RaisePropertyChanged("Columns");
            }
        }

        private int rows;
        public int Rows
        {
            get => rows;
            set
            {
                rows = value;
                RaisePropertyChanged("Rows");
            }
        }

        private ALNOVIACustomer customer;
        public ALNOVIACustomer Customer
        {
            get =>  customer;
            set
            {
                customer = value;
                RaisePropertyChanged("Customer");
            }
        }
        protected override ALNOVIACustomer LoggingCustomer { get { return Customer; } }

        private Opportunity opportunity;
        public Opportunity Opportunity
        {
            get => opportunity;
            set
            {
                opportunity = value;
                RaisePropertyChanged("Opportunity");
            }
        }
        protected override long? LoggingOpptyId { get { return Opportunity?.id; } }
        protected override Opportunity LoggingOppty { get { return Opportunity; } }

        private QuoteCalculator quote;
        public QuoteCalculator Quote
        {
            get => quote;
            // Replacing the quote notifies only these computed properties. Others that read Quote,
            // such as CashDownVisible, FullRowSelect and ShowResidual, are raised explicitly by
            // GetQuote after each fetch.
            set
            {
                quote = value;
                RaisePropertyChanged("Quote");
                RaisePropertyChanged("ChatEnabled");
                RaisePropertyChanged("QuoteVisible");
                RaisePropertyChanged("QuoteNotVisible");
                RaisePropertyChanged("PaymentTypesVisible");
            }
        }

        private List<int> terms;
        public List<int> Terms
        {
            get => terms;
            set
            {
                terms = value;
                RaisePropertyChanged("Terms");
            }
        }

        private List<decimal> rates;
        public List<decimal> Rates
        {
            get => rates;
            set
            {
                rates = value;
                RaisePropertyChanged("Rates");
            }
        }

        private List<EditableQuoteRow> gridEditValues;
        public List<EditableQuoteRow> GridEditValues
        {
            get => gridEditValues;
            set
            {
                gridEditValues = value;
                RaisePropertyChanged("GridEditValues");
            }
        }

        private bool paymentGridVisible;
        public bool PaymentGridVisible
        {
            get => paymentGridVisible;
            set
            {
                paymentGridVisible = value;
                RaisePropertyChanged("PaymentGridVisible");
            }
        }

        public bool CreditScoreVisible
        {
            get
            {
                // Payment type 0 hides the credit score. It is also the type for which
                // PaymentDisplayLabel shows "Remaining Balance" and GetQuote hides the payment
                // grid.
                if (Quote != null && Quote.PaymentType != 0)
                {
                    return true;
                }

                return false;
            }
        }

        public bool AnnualMileageVisible
        {
            get
            {
                if (Quote != null)
                {
                    // The mileage picker is shown only for payment types 714, 715 and 3424. A null
                    // quote hides it.
                    if (Quote.PaymentType == 714 || Quote.PaymentType == 715 || Quote.PaymentType == 3424)
                        return true;
                }
                return false;

            }
        }

        public bool LeaseRadioButtonsVisible
        {
            get
            {
                // The lease cash-down radio buttons need payment type 715 and a quote type handler
                // that can save. A user who cannot save sees the lease figures without the choice.
                if (Quote != null && Quote.PaymentType == 715 && QuoteTypeHandler != null && QuoteTypeHandler.CanSaveQuote)
                    return true;

                return false;
            }
        }

        private bool upFrontCostVisible;
        public bool UpFrontCostVisible
        {
            get => upFrontCostVisible;
            set
            {
                upFrontCostVisible = value;
                RaisePropertyChanged("UpFrontCostVisible");
            }
        }

        private decimal upFrontCost;
        public decimal UpFrontCost
        {
            get => upFrontCost;
            set
            {
                upFrontCost = value;
                RaisePropertyChanged("UpFrontCost");
            }
        }

        private decimal salesTax;
        public decimal SalesTax
        {
            get
            {
                // While the up-front cost panel is shown (the lease "Cash Down IF" case), the
                // value stored from the selected grid cell is returned. Otherwise the quote's own
                // SalesTax is read directly, and whatever was last stored here is ignored.
                if (upFrontCostVisible)
                    return salesTax;

                return Quote.SalesTax;
            }
            set
            {
                salesTax = value;
                RaisePropertyChanged("SalesTax");
            }
        }

        public string PaymentDisplayLabel
        {
            get
            {
                if (Quote != null && Quote.PaymentType == 0)
                {
                    return "Remaining Balance";
                }

                return "Adjusted Monthly Payment";
            }
        }

        private bool initialLoadDone;
        public bool InitialLoadDone
        {
            get => initialLoadDone;
            set
            {
                initialLoadDone = value;
                RaisePropertyChanged("InitialLoadDone");
            }
        }

        private bool cashShortGrossSelected = false;
        public bool CashShortGrossSelected
        {
            get { return cashShortGrossSelected; }
            set { cashShortGrossSelected = value; RaisePropertyChanged("CashShortGrossSelected");
            }
        }

        private bool cashShortCapCostSelected = false;
        public bool CashShortCapCostSelected
        {
            get { return cashShortCapCostSelected; }
            set { cashShortCapCostSelected = value; RaisePropertyChanged("CashShortCapCostSelected");
            }
        }

        private bool cashDownIFSelected = false;
        public bool CashDownIFSelected
        {
            get { return cashDownIFSelected; }
            set { cashDownIFSelected = value; RaisePropertyChanged("CashDownIFSelected");
            }
        }

        private decimal estimatedTradeValue = decimal.Zero;
        public decimal EstimatedTradeValue
        {
            get => estimatedTradeValue;
            set
            {
                estimatedTradeValue = value;
                RaisePropertyChanged("EstimatedTradeValue");
            }
        }

        public decimal TradeValue
        {
            get
            {
                // Clamps everything that is not positive to zero, including the -1 "unchanged"
                // marker. Example: a TradeInAllowance of -1 gives TradeValue 0, so HasTradeValue
                // is false and NoTradeValue is true.
                if (Quote != null && Quote.TradeInAllowance > decimal.Zero)
                {
                    return Quote.TradeInAllowance;
                }
                return decimal.Zero;
            }
        }

        public bool HasTradeValue
        {
            get
            {
                return TradeValue > decimal.Zero;
            }
        }

        public bool NoTradeValue
        {
            get
            {
                return !HasTradeValue;
            }
        }

        public bool ShowResidual
        {
            get
            {
                // Residuals are shown only to users with save permission, and never for payment
                // types 0 or 713.
                if (Quote != null && HasSaveQuotePermission && Quote.PaymentType != 0 && Quote.PaymentType != 713)
                {
                    return true;
                }
                return false;
            }
        }

        public bool EditableTradeAllowance
        {
            get
            {
                // Both conditions must hold: the impersonated user must lack the permission that
                // hides pending trade-ins, and must hold save-quote permission.
                return !PermissionService.HavePermissionImpersonatedUser(RalvaRio.Util.ServiceInterfaces.Permissions.PRIRORIOHidePendingAddTradeInPermission) && HasSaveQuotePermission;
            }
        }

        public bool CashDown2Visible
        {
            // Columns is set by DetermineColumnsAndRows. Example: Columns 2 shows the second
            // cash-down column and hides the third. These properties do not raise themselves;
            // DetermineColumnsAndRows raises them after it sets the counts.
            get => Columns > 1;
        }

        public bool CashDown3Visible
        {
            get => Columns > 2;
        }

        private bool estBookValueVisble = false;

        public bool Edit2Visible
        {
            // Row edit buttons appear only for rows that exist and only for users who can save
            // quotes.
            get => Rows > 1 && HasSaveQuotePermission;
        }

        public bool Edit3Visible
        {
            get => Rows > 2 && HasSaveQuotePermission;
        }

        public bool NoSoughtVehicle
        {
            get
            {
                // A null Opportunity counts as having a sought vehicle, so HasSoughtVehicle is
                // true until Init supplies an opportunity.
                if (Opportunity == null)
                    return false;

                return Opportunity.SoughtVehicle == null;
            }
        }

        public int NumQuotePaymentCols
        {
            get
            {
                // Tablets show at most three payment-type columns. Example: 5 options on a tablet
                // give 3, and on a phone give 5. Reads Quote without a null check.
                if (CrossDeviceInfo.Current.Idiom == Idiom.Tablet)
                {
                    return Math.Min(Quote.QuotePaymentOptionsCount, 3);
                }
                return Quote.QuotePaymentOptionsCount;
            }
        }

        public bool CashDownVisible
        {
            get
            {
                // Payment type 3424 hides cash down. ProcessQueryResult labels that type "One Pay"
                // and fills its grid cells in one-pay mode, and OnePayLabelsVisible is the inverse
                // of this property.
                if (Quote != null && Quote.PaymentType == 3424)
                    return false;

                return true;
            }

        }

        public bool OnePayLabelsVisible
        {
            get => !CashDownVisible;
        }

        public bool FullRowSelect
        {
            get
            {
                if (Quote != null)
                {
                    if (Quote.PaymentType == 3424)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Every set of SelectedMileageIndex keeps the previous value here. TextFieldCompleted
        /// compares the two to detect a mileage change that leaves the quote itself equal.
        /// </summary>
        int lastSelectedMileageIndex = 0;
        int selectedMileageIndex = 0;
        public int SelectedMileageIndex
        {
            get
            {
                return selectedMileageIndex;
            }
            set
            {
                lastSelectedMileageIndex = selectedMileageIndex;
                selectedMileageIndex = value;
                RaisePropertyChanged("SelectedMileageIndex");
            }
        }

        public bool PaymentTypesVisible
        {
            get
            {
                return HasSoughtVehicle && QuoteVisible;
            }
        }

        public bool HasSoughtVehicle
        {
            get
            {
                return !NoSoughtVehicle;
            }
        }

        /// <summary>
        /// Both are clones taken after a fetch. LastFetchedQuote is taken after every successful
        /// fetch and is the baseline for deciding whether an edit needs a recalculation.
        /// LastSavedQuote is taken only on the initial load or a save, and is the baseline for the
        /// -1 "unchanged" markers in GetQuote.
        /// </summary>
        private QuoteCalculator LastFetchedQuote { get; set; }
        private QuoteCalculator LastSavedQuote { get; set; }

        private DeskingRoleDetails deskingRoleDetails;
        public DeskingRoleDetails DeskingRoleDetails
        {
            get => deskingRoleDetails;
            set
            {
                deskingRoleDetails = value;
                RaisePropertyChanged("DeskingRoleDetails");
            }
        }

        private bool hasSaveQuotePermission;
        public bool HasSaveQuotePermission
        {
            get => hasSaveQuotePermission;
            set
            {
                // Raises the properties that depend on the permission, so button text and
                // editability update when GetDeskingRoleDetails resolves.
                hasSaveQuotePermission = value;
                RaisePropertyChanged("HasSaveQuotePermission");
                RaisePropertyChanged("NoSaveQuotePermission");
                RaisePropertyChanged("AcceptButtonText");
                RaisePropertyChanged("EditableTradeAllowance");
            }
        }

        private bool canEditTradeAllowance;
        public bool CanEditTradeAllowance
        {
            get => canEditTradeAllowance;
            set
            {
                canEditTradeAllowance = value;
                // Raises EditableTradeAllowance, which reads HasSaveQuotePermission and a
                // permission check rather than this field.
                RaisePropertyChanged("EditableTradeAllowance");
            }
        }
        public bool NoSaveQuotePermission
        {
            get => !HasSaveQuotePermission;
        }

        private bool priceFieldEditable;
        public bool PriceFieldEditable
        {
            get => priceFieldEditable;
            set
            {
                priceFieldEditable = value;
                RaisePropertyChanged("PriceFieldEditable");
            }
        }

        public bool DiscountFieldEditable
        {
            // Discounts are editable only if the user lacks the cash-back permission and can save
            // quotes.
            get => !PermissionService.HavePermissionImpersonatedUser(RalvaRio.Util.ServiceInterfaces.Permissions.TalentProviderCashBackPermission) && HasSaveQuotePermission;
        }

        private bool rebateCompanyOption;
        /// <summary>
        /// Holds the inverse of company option 193, as set by GetRebateCompanyOption.
        /// </summary>
        public bool RebateCompanyOption
        {
            get => rebateCompanyOption;
            set
            {
                rebateCompanyOption = value;
                RaisePropertyChanged("RebateCompanyOption");
            }
        }

        private readonly IEndpointService<QuoteNegotiation> quoteNegotiationEndpoint;
        private readonly IEndpointService<QuoteMessage> quoteMessageEndpoint;
        private readonly IEndpointService<QuoteNegotiationQuote> quoteNegotiationQuoteEndpoint;
        /// <summary>
        /// Local copy of the negotiation chat. GetLastQuoteMessageId reads the highest id from it,
        /// and AddNewMessages appends only messages with higher ids.
        /// </summary>
        public SmartCollection<QuoteMessage> Messages { get; set; }
        /// <summary>
        /// Rebuilt from Quote.AnnualMileageList after every fetch. SelectedMileageIndex is an index
        /// into this list.
        /// </summary>
        public SmartCollection<int> AnnualMileageList { get; set; }

        private bool chatAlert;
        public bool ChatAlert
        {
            get => chatAlert;
            set
            {
                chatAlert = value;
                // The chat icon and its colour follow the alert flag, so both are raised with it.
                RaisePropertyChanged("ChatAlert");
                RaisePropertyChanged("ChatIconColor");
                RaisePropertyChanged("ChatIcon");
            }
        }

        public bool ChatEnabled
        {
            get
            {
                // Chat needs a negotiation id above zero. Null or 0 disables it.
                if (QuoteNegotiationId.HasValue)
                {
                    return QuoteNegotiationId.Value > 0;
                }
                return false;
            }
        }

        private bool chatPageVisible;
        public bool ChatPageVisible
        {
            get => chatPageVisible;
            set
            {
                chatPageVisible = value;
                RaisePropertyChanged("ChatPageVisible");
            }
        }

        public Color ChatIconColor
        {
            get
            {
                // Red while unread messages are flagged; otherwise the theme's semi-dark accent
                // colour.
                if (ChatAlert)
                    return Color.FromHex("#ff0000");

                return appService.Theme.SemiDarkAccentColor;
            }
        }

        public string ChatIcon
        {
            get
            {
                if (ChatAlert)
                    return "md-chat";

                return "md-chat-bubble";
            }
        }

        public string AcceptButtonText
        {
            get
            {
                // Users who can save quotes submit their own offer. Others accept the offer shown.
                if (HasSaveQuotePermission)
                    return "Submit Offer";
                else
                    return "Accept Offer";
            }
        }

        /// <summary>
        /// Re-entrancy guard for GetQuote. A call made while another is running returns without
        /// doing anything; it is not queued. IsNewQuoteAvailable also skips its check while this is
        /// true.
        /// </summary>
        private bool loadingQuote = false;
        private int? lastQuoteMessageId = null;
        private int? quoteNegotiationId = null;
        public int? QuoteNegotiationId
        {
            get => quoteNegotiationId;
            set
            {
                quoteNegotiationId = value;
                RaisePropertyChanged("QuoteNegotiationId");
                RaisePropertyChanged("ChatEnabled");
            }
        }
        /// <summary>
        /// Last negotiation record returned by the server. UpdateQuoteNegotiation edits it, sends
        /// it back with a PUT, and replaces it with the response.
        /// </summary>
        private QuoteNegotiation quoteNegotiation;

        public ICommand ChatIconClickedCommand { get; set; }

        private bool newQuoteIsAvailable;
        /// <summary>
        /// While this is true, IsNewQuoteAvailable does not query the latest version again. The
        /// reload it starts sets it back to false after the new quote arrives.
        /// </summary>
        public bool NewQuoteIsAvailable
        {
            get => newQuoteIsAvailable;
            set
            {
                newQuoteIsAvailable = value;
                RaisePropertyChanged("NewQuoteIsAvailable");
            }
        }

        public int? LastQuoteVersion { get; set; }
        /// <summary>
        /// Set from the QuoteLoadMessage when a history version is opened. IsNewQuoteAvailable
        /// compares against it while a historical quote is shown.
        /// </summary>
        public int? QuoteHistoryLastQuoteVersion { get; set; }
        public bool ViewIsVisible { get; set; }

        private SocketIO negotiationSocket;
        /// <summary>
        /// Reset to true on every appearance. ChangePlansClicked clears it for the plan-selection
        /// flow, so the socket stays open while those pages cover this one.
        /// </summary>
        private bool closeSocketOnDisappear = true;
        /// <summary>
        /// Set just before an intentional disconnect. OnDisconnected then skips starting the
        /// polling loop and clears the flag.
        /// </summary>
        private bool negotiationSocketDisconnectPending = false;

        public bool NegotiationSocketIsConnected
        {
            get => (negotiationSocket?.Connected ?? false);
        }

        private bool showRates;
        public bool ShowRates
        {
            get => showRates;
            set
            {
                showRates = value;
                RaisePropertyChanged("ShowRates");
            }
        }

        public bool IsChangePlansVisible
        {
            get
            {
                bool isDarwinEnabled = false;
                // Hidden when a quote type handler exists but cannot save. Otherwise the answer
                // comes from UserRules, and an exception there is logged and treated as false.
                if (QuoteTypeHandler != null && !QuoteTypeHandler.CanSaveQuote)
                    return false;

                try
                {
                    isDarwinEnabled = UserRules.HasDarwinProduct();
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(IsChangePlansVisible)), String.Format(ExMessages.GenericExceptionFormat, "determine whether to show the change plans button"), false));
                }

                return isDarwinEnabled;
            }
        }
        public bool IsChangePlansEnabled
        {
            get
            {
                // can't show plans if not darwin viewing a quote
                if (!IsChangePlansVisible)
                    return false;
                // can't show plans if a quote is not saved
                if (Quote == null)
                    return false;
                // quote is saved
                if (Quote.QuoteId <= 0)
                    return false;
                // don't let darwin plans on a one pay quote
                if (Quote.SelectedPaymentType == PaymentTypes.Balloon || Quote.SelectedPaymentType == PaymentTypes.OnePay)
                {
                    return false;
                }

                return true;
            }
        }
        public string ChangePlansText
        {
            get
            {
                // Example: with product code "DarwinPlanSel" and ProtectionPlans 0, the text is
                // "ADD PLANS". With any other code, or with plans already priced, it stays "CHANGE
                // PLANS".
                string text = "CHANGE PLANS";
                //if the plans flow is being used, and the vehicle doesn't yet have plans
                //change text to "ADD PLANS"
                if (darwinProductCode.Equals("DarwinPlanSel", StringComparison.OrdinalIgnoreCase))
                {
                    if (Quote == null || Quote.ProtectionPlans == decimal.Zero)
                    {
                        text = "ADD PLANS";
                    }
                }
                return text;
            }
        }

        public bool EstBookValueVisible
        {
            get
            {
                // The stored flag only allows the estimate. It still hides once a trade allowance
                // above zero is present. Example: set to true with TradeInAllowance 5000, it reads
                // false.
                return estBookValueVisble && NoTradeValue;
            }
            set
            {
                estBookValueVisble = value;
                RaisePropertyChanged("EstBookValueVisible");
            }
        }

        private Models.Quote.AbstractQuote quoteTypeHandler;
        public Models.Quote.AbstractQuote QuoteTypeHandler
        {
            get => quoteTypeHandler;
            set
            {
                quoteTypeHandler = value;
                RaisePropertyChanged("QuoteTypeHandler");
            }
        }

        private bool soughtVehicleMismatch = false;
        public bool SoughtVehicleMismatch
        {
            get => soughtVehicleMismatch;
            set
            {
                soughtVehicleMismatch = value;
                RaisePropertyChanged("SoughtVehicleMismatch");
            }
        }

        private string soughtVehicleMismatchText;
        public string SoughtVehicleMismatchText
        {
            get => soughtVehicleMismatchText;
            set
            {
                soughtVehicleMismatchText = value;
                RaisePropertyChanged("SoughtVehicleMismatchText");
                RaisePropertyChanged("VehicleDescription");
            }
        }

        public bool QuoteVisible
        {
            get
            {
                // Nothing shows before the first load finishes. After that, a quote with a real
                // effective date is always shown, and otherwise it depends on whether the handler
                // can save.
                if (!InitialLoadDone)
                    return false;

                if (Quote != null && Quote.EffectiveDate.HasValue && Quote.EffectiveDate.Value != default(DateTime))
                    return true;

                if (QuoteTypeHandler != null)
                    return QuoteTypeHandler.CanSaveQuote;

                return false;
            }
        }

        public bool QuoteNotVisible
        {
            get => !QuoteVisible;
        }

        /// <summary>
        /// Lets the stock-mismatch alert run only once per load. SoughtVehicleToQuoteMismatchStatus
        /// clears it, and IsNewQuoteAvailable sets it again before an external reload.
        /// </summary>
        private bool canShowSoughtVehicleMismatchAlert = true;
        private string overrideSoughtStock = null;

        /// <summary>
        /// Wires the commands to their handlers and builds one REST endpoint per resource. It also
        /// starts with Messages and AnnualMileageList empty, so bindings have targets before any
        /// data arrives.
        /// </summary>
        public NorsaLinNewPageModel(IAppService appService, IDarwinEndpointService darwinEndpoint)
        {
            PaymentTypeChangedCommand = new Command<QuotePaymentOption>(PaymentTypeChanged);
            CompletedCommand = new Command<object>(TextFieldCompleted);
            EditGridClickedCommand = new Command<string>(EditGridClicked);
            SubmitOfferCommand = new Command(SubmitOfferClicked);
            ChatIconClickedCommand = new ExtendedCommand(ChatIconClicked);
            ChangePlansClickedCommand = new Command(ChangePlansClicked);
            CellClickedCommand = new Command<QuoteCalculator.GridCell>(GridCellClicked);
            CashDownChangedCommand = new Command(CashDownChanged);
            ApplyTradeClickedCommand = new Command(ApplyTradeClicked);
            AddVehicleClickedCommand = new Command(NoVehicleClicked);
            GetCreditScoreClickedCommand = new Command(GoToFiveLinerClicked);
            WorksheetsButtonClickedCommand = new Command(GoToCompanyWorksheetsClicked);
            LeaseCashDownCommand = new ExtendedCommand<string>(LeaseCashDownClicked);
            QuoteHistoryCommand = new ExtendedCommand(QuoteHistory);
            WindowStickerCommand = new ExtendedCommand(ViewWindowSticker);

            quoteNegotiationEndpoint = ClientService.AppEndpoint<QuoteNegotiation>(RalvaRio.Core.AppConstants.EndpointNames.QuoteNegotiation);
            quoteMessageEndpoint = ClientService.AppEndpoint<QuoteMessage>(RalvaRio.Core.AppConstants.EndpointNames.QuoteNegotiationMessages);
            quoteNegotiationQuoteEndpoint = ClientService.AppEndpoint<QuoteNegotiationQuote>(RalvaRio.Core.AppConstants.EndpointNames.QuoteNegotiationQuote);

            inventoryVinEndpoint = ClientService.AppEndpoint<InventorySearch>(AppConstants.EndpointNames.Inventory);
            tradeinBookValueEndpoint = ClientService.AppEndpoint<VehicleValuation>(AppConstants.EndpointNames.VehicleValuation);
            tradeinCompanyEndpoint = ClientService.AppEndpoint<Company>(AppConstants.EndpointNames.Company);
            applicationSettingEndpoint = ClientService.AppEndpoint<ApplicationSetting>(AppConstants.EndpointNames.ApplicationSetting);
            quoteEndpoint = ClientService.AppEndpoint<object>(AppConstants.EndpointNames.Quote);
            inventoryItemEndpoint = ClientService.AppEndpoint<InventoryItem>(AppConstants.EndpointNames.InventoryItem);
            this.darwinEndpoint = darwinEndpoint;
            this.appService = appService;

            // This flags all dev urls as "demo" mode. Used to alter what shows on worksheets for demo licensing.
            IsDemo = ClientService.DefaultBaseUrl.Contains("demo");

            // We start with an empty quote for binding purposes
            Quote = new QuoteCalculator();
            // The collections are created once and later refilled with Reset or AddRange, so the
            // views can keep the same instances bound.
            Messages = new SmartCollection<QuoteMessage>();
            AnnualMileageList = new SmartCollection<int>();
        }

        #region Lifecycle Events

        public override async void Dispose(bool disposing)
        {
            try
            {
                // Runs the cleanup at most once, and only for explicit disposal. Exceptions are
                // logged so that base.Dispose still runs.
                if (!IsDisposed)
                {
                    if (disposing)
                    {
                        // Cancelling stops the polling loop at its next delay. Nulling the source
                        // means a later ScheduleRecurringEvents call fails inside its own try
                        // block and is only logged.
                        eventsRunnerCancelTokenSource?.Cancel();
                        eventsRunnerCancelTokenSource?.Dispose();
                        eventsRunnerCancelTokenSource = null;
                        // Passing true also drops the socket reference after it disconnects, so
                        // nothing reuses it.
                        await DisconnectNegotiationChannel(true);
                        darwinEndpoint?.Dispose();
                        darwinEndpoint = null;
                        QuoteHistoryCommand = null;

                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(Dispose)), String.Format(ExMessages.GenericExceptionFormat, "dispose of the page model"), false));
            }
            base.Dispose(disposing);
        }

        protected override void Unsubscribe()
        {
            //Unsubscribe from event messages. Chat message is initialized through a different path.
            MessagingCenter.Unsubscribe<AppEventMessage>(this, AppConstants.MessageKeys.AppEvent);
            // Only the AppEvent subscription is removed here. ViewIsDisappearing removes the grid,
            // message and history subscriptions.
            base.Unsubscribe();
        }

        protected async override void ViewIsAppearing(object sender, EventArgs e)
        {
            // Restores the default on each appearance, in case the plan-selection flow turned it
            // off before navigating away.
            closeSocketOnDisappear = true;

            //Subscribe to event messages. Chat message is subscribed to when the chat view appears.
            MessagingCenter.Subscribe<EditableQuoteRow>(this, AppConstants.MessageKeys.QuoteGridUpdate, QuoteGridUpdateReceived);
            ViewIsVisible = true;

            MessagingCenter.Subscribe<QuoteMessage>(this, AppConstants.MessageKeys.NewMessage, AddNewMessage);

            // Tracks whether the chat popup is open. NewMessagesReceived suppresses the unread
            // alert while it is.
            MessagingCenter.Subscribe<string>(this, AppConstants.MessageKeys.Init, data =>
            {
                if (data.Equals(nameof(ChatPage)))
                {
                    ChatPageVisible = true;
                }
            });
            MessagingCenter.Subscribe<string>(this, AppConstants.MessageKeys.ReverseInit, data =>
            {
                if (data.Equals(nameof(ChatPage)))
                {
                    ChatPageVisible = false;
                }
            });
            //Subscribe to the app event this way because we need information at this level and it will not be passed through a chain of commands.
            MessagingCenter.Subscribe<AppEventMessage>(this, AppConstants.MessageKeys.AppEvent, (result) =>
            {
                // On DARWIN - after changing plans, the app needs to be refreshed to show the updated quote.
                if (result.AppEvent == AppEventMessage.EventTypes.Resumed && reloadOnResume)
                {
                    // Clearing the flag first means a second Resumed event does not reload again.
                    // Setting isReloading now stops this appearance from also starting a channel
                    // setup.
                    reloadOnResume = false;
                    isReloading = true;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Reload();
                    });
                }
            });

            // Loads the history version chosen elsewhere: Reload with getLatestVersion false and
            // the version's timestamp, which makes GetQuote mark the result as historical. The
            // version number is kept for IsNewQuoteAvailable.
            MessagingCenter.Subscribe<QuoteLoadMessage>(this, AppConstants.MessageKeys.QuoteLoadMessage, async (result) =>
            {
                QuoteHistoryLastQuoteVersion = result.QuoteHistory.LatestVersion;
                await Reload(false, result.QuoteHistory.Timestamp);
            });

            base.ViewIsAppearing(sender, e);

            //Only reconnect to the negotiation channel if this isn't the first load.
            if (!isInitialPageLoad && !isReloading)
                await SetUpNegotiationChannel();

            isInitialPageLoad = false;
        }

        protected async override void ViewIsDisappearing(object sender, EventArgs e)
        {
            MessagingCenter.Unsubscribe<EditableQuoteRow>(this, AppConstants.MessageKeys.QuoteGridUpdate);
            ViewIsVisible = false;
            MessagingCenter.Unsubscribe<QuoteMessage>(this, AppConstants.MessageKeys.NewMessage);
            MessagingCenter.Unsubscribe<QuoteLoadMessage>(this, AppConstants.MessageKeys.QuoteLoadMessage);

            // Stays connected when the flow deliberately leaves this page open underneath, as the
            // plan-selection path does.
            if (closeSocketOnDisappear)
                await DisconnectNegotiationChannel();

            base.ViewIsDisappearing(sender, e);
        }

        #endregion Lifecycle Events

        #region Initialization Methods

        public override void Init(object initData)
        {
            // Only a Prospect supplies the customer and opportunity. Any other init data leaves
            // them as they were, and InitializeData relies on them later.
            var prospect = initData as Prospect;
            if (prospect != null)
            {
                Customer = prospect.Customer;
                Opportunity = prospect.Opportunity;
                RaisePropertyChanged("NoSoughtVehicle");
            }

            base.Init(initData);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // The handler decides whether this user can save quotes or only accept them, which
            // changes GetQuote's save path.
            QuoteTypeHandler = await Models.Quote.AbstractQuote.GetQuoteType();

            if (!NoSoughtVehicle)
            {
                InitialLoadDone = false;
                // True only when the impersonated company has an option named
                // "EnhancedMWShowRates" whose Value is true. ProcessQueryResult copies it into
                // every grid cell.
                ShowRates = ClientService.CurrentUser.ImpersonatedCompany.CompanyOptions.FirstOrDefault(x => x.name == "EnhancedMWShowRates" && x.Value) == null ? false : true;
                HasSaveQuotePermission = false; //assume true until we get the role
                CanEditTradeAllowance = false;
                darwinProductCode = UserRules.GetDarwinProduct();
                // The rebate option, the desking role and the first quote fetch run in parallel.
                // They write different properties, apart from GetQuote reading
                // HasSaveQuotePermission when it logs.
                await Task.WhenAll(GetRebateCompanyOption(), GetDeskingRoleDetails(), GetQuote(getLastestVersion: true));
                // When the first fetch found a saved quote (Id > 0), the page fetches again from a
                // blank calculator with the credit score option Unchanged. InitialLoadDone is
                // still false, so no -1 markers are applied, and LastSavedQuote is taken again
                // from this second result.
                if (Quote != null && Quote.Id > 0)
                {
                    Quote = new QuoteCalculator { CreditScoreOption = QuoteCalculatorParms.CreditScoreOptions.Unchanged };
                    await GetQuote(getLastestVersion: true);
                }
                // From here on GetQuote applies the -1 markers, logs update events and stops
                // seeding the price and book value. The steps that follow run in order, after the
                // quote exists.
                InitialLoadDone = true;
                await GetApplicationSettings();
                await GetCreditIntegrationPartners();
                await GetQuoteNegotiation();
                await GetQuoteMessages();
                await SetUpNegotiationChannel();

                // Permissions depend on the sought vehicle being new or used and on
                // HasSaveQuotePermission, so they are set only after the role query.
                SetUpPerms();
                RaisePropertyChanged("Quote");
                RaisePropertyChanged("ChatEnabled");
                RaisePropertyChanged("QuoteVisible");
                RaisePropertyChanged("QuoteNotVisible");
                RaisePropertyChanged("PaymentTypesVisible");

                // Logs one "viewed" event per initial load, with the id and version of the quote
                // that was loaded.
                Logger.LogEvent(QuoteEventLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion, QuoteEventLoggingInfo.EventTypes.Viewed));
            }
            RaisePropertyChanged("HasSoughtVehicle");

            return await Task.FromResult(true);
        }

        public class ReturnArgs
        {
            //set this to true to reload and show the most recent quote version
            public bool ReloadQuote;
            //optional
            public bool ExternalChanges;
            //set this to some type of message for the chat text field to send a 'X has saved the quote'
            public string QuoteChangedMessage;
        }

        public override async Task<bool> ReturnData(object returnedData)
        {
            // With ReturnArgs, the chat message is sent first, and a reload happens only if
            // ReloadQuote is set. Any other return value, null included, always reloads the latest
            // version.
            var results = returnedData as ReturnArgs;
            if (results != null)
            {
                if (!String.IsNullOrEmpty(results.QuoteChangedMessage))
                {
                    await SendQuoteSavedMessage(results.QuoteChangedMessage);
                }
                if (results.ReloadQuote)
                {
                    await Reload(externalChanges: results.ExternalChanges);
                }
                return true;
            }

            await Reload();
            return true;
        }

        /// <summary>
        /// Mirrors InitializeData with caller-chosen version parameters. It does not repeat the
        /// blank-calculator fetch, and it leaves ShowRates, CanEditTradeAllowance and
        /// darwinProductCode as they were.
        /// </summary>
        private async Task<bool> Reload(bool getLatestVersion = true, DateTime? quoteEffectiveDate = null, bool externalChanges = false)
        {
            IsLoadingData = true;
            isReloading = true;
            // When the opportunity has no sought vehicle, it is fetched again, so a vehicle added
            // elsewhere in the journey is picked up before the quote is requested.
            if (Opportunity.SoughtVehicle == null)
            {
                await ReloadOpportunity();
                RaisePropertyChanged("NoSoughtVehicle");
            }
            IsLoadingData = false;
            if (!NoSoughtVehicle)
            {
                InitialLoadDone = false;
                HasSaveQuotePermission = false;// assume true until we get the role
                // Passes save false and typeChanged false. A timestamp here makes the result
                // historical, and externalChanges is sent to the server as a version change.
                await Task.WhenAll(GetRebateCompanyOption(), GetDeskingRoleDetails(), GetQuote(false, false, getLatestVersion, quoteEffectiveDate, false, externalChanges));
                InitialLoadDone = true;
                await GetApplicationSettings();
                await GetCreditIntegrationPartners();
                await GetQuoteNegotiation();
                await GetQuoteMessages();
                await SetUpNegotiationChannel();
            }
            SetUpPerms();

            RaisePropertyChanged("QuoteNotVisible");
            RaisePropertyChanged("QuoteVisible");
            RaisePropertyChanged("HasSoughtVehicle");
            RaisePropertyChanged("Quote");
            RaisePropertyChanged("ChatEnabled");
            RaisePropertyChanged("NumQuotePaymentCols");
            RaisePropertyChanged("PaymentTypesVisible");

            // Cleared only after every await, so ViewIsAppearing does not set up the channel again
            // while the reload is still doing so.
            isReloading = false;

            return await Task.FromResult(true);
        }

        public async Task GetRebateCompanyOption()
        {
            try
            {
                // If company option is not null and company option is true, then it is a setting for PM - invert it for our binding.
                var isRebateCompanyOption = await CompanyOptionQuery.GetCompanyOptionAsync(193);
                if (isRebateCompanyOption != null)
                    RebateCompanyOption = !(bool)isRebateCompanyOption;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetRebateCompanyOption)), String.Format(ExMessages.GenericExceptionFormat, "get the company rebate option")));
            }
        }

        public async Task GetDeskingRoleDetails()
        {
            try
            {
                DeskingRoleDetails = await DeskingRoleDetailsQuery.GetDeskingRoleDetailsAsync();
                // Any one of the three role flags grants save permission. A null role or a failed
                // query falls back to no permission.
                if (DeskingRoleDetails != null)
                    HasSaveQuotePermission = DeskingRoleDetails.Company1User || DeskingRoleDetails.IsDeskManager || DeskingRoleDetails.SalesPersonCanQuote;
                else
                    HasSaveQuotePermission = false;
            }
            catch (Exception ex)
            {
                HasSaveQuotePermission = false;
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetDeskingRoleDetails)), String.Format(ExMessages.GenericExceptionFormat, "get the desking role")));
            }
        }

        public async Task GetQuote(bool save = false, bool typeChanged = false, bool getLastestVersion = false, DateTime? quoteEffectiveDate = null, bool fromNegotiation = false, bool externalChanges = false, bool logSubmittedEvent = false)
        {
            // Concurrent calls are dropped, not queued. A caller that changed Quote while a fetch
            // was running sees its change overwritten when that fetch replaces Quote.
            if (!loadingQuote)
            {
                IsLoadingData = true;
                loadingQuote = true;

                // The request marks every value that equals LastSavedQuote with -1, so the server
                // keeps its own value for it. Example: saved CashDown1 2000 and current 2000 sends
                // -1, while a typed 3000 is sent as 3000. logUpdatedEvent is true only for a save
                // after the initial load, when the quote differs from the last save or is
                // historical.
                try
                {
                    // Are we performing a quote update?
                    bool logUpdatedEvent = InitialLoadDone && (save && (!Quote.Equals(LastSavedQuote) || Quote.IsHistorical));

                    // Leave the balance at -1 to avoid a balance validation error.
                    Quote.Balance = decimal.MinusOne;

                    //perform a quote only if anything but rates have changed, send -1  to server if and only of rates changes
                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.CashDown1 == LastSavedQuote.CashDown1)
                    {
                        //cash down did not change, send -1
                        Quote.CashDown1 = decimal.MinusOne;
                    }

                    // The same marker applies to the second and third cash-down columns. Each
                    // column is compared on its own.
                    if(InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.CashDown2 == LastSavedQuote.CashDown2)
                    {
                        Quote.CashDown2 = decimal.MinusOne;
                    }

                    if(InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.CashDown3 == LastSavedQuote.CashDown3)
                    {
                        Quote.CashDown3 = decimal.MinusOne;
                    }

                    if (Quote.Cells != null && Quote.Cells.FirstOrDefault() != null)
                    {
                        // The cash down type is taken from the first cell; an empty Cells list
                        // (a cash quote has none) keeps the quote's own.
                        Quote.CashDownType = Quote.Cells.FirstOrDefault().CashDownType;
                    }

                    // Sell rates are also sent unchanged while the quote is new (Id 0), so a first
                    // quote always sends its rates as they are.
                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.SellRate1 == LastSavedQuote.SellRate1 && Quote.Id > 0)
                        Quote.SellRate1 = decimal.MinusOne;

                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.SellRate2 == LastSavedQuote.SellRate2 && Quote.Id > 0)
                        Quote.SellRate2 = decimal.MinusOne;

                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.SellRate3 == LastSavedQuote.SellRate3 && Quote.Id > 0)
                        Quote.SellRate3 = decimal.MinusOne;

                    // Residual factors and the trade payoff follow the same rule as cash down.
                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.ResidualFactor1 == LastSavedQuote.ResidualFactor1)
                        Quote.ResidualFactor1 = decimal.MinusOne;

                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.ResidualFactor2 == LastSavedQuote.ResidualFactor2)
                        Quote.ResidualFactor2 = decimal.MinusOne;

                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.ResidualFactor3 == LastSavedQuote.ResidualFactor3)
                        Quote.ResidualFactor3 = decimal.MinusOne;

                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && LastSavedQuote.TradeInPayoff == Quote.TradeInPayoff)
                        Quote.TradeInPayoff = decimal.MinusOne;

                    // This check uses tradeinAllowanceUpdated instead of InitialLoadDone, so an
                    // unchanged allowance is sent as -1 even during the initial load.
                    if (!tradeinAllowanceUpdated && LastSavedQuote != null && Quote != null && LastSavedQuote.TradeInAllowance == Quote.TradeInAllowance)
                        Quote.TradeInAllowance = decimal.MinusOne;

                    // Price, rebates and discount are marked the same way. This also covers a
                    // price that SetQuoteVehicle seeded but that the user has not changed since
                    // the last save.
                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && LastSavedQuote.Price == Quote.Price)
                        Quote.Price = decimal.MinusOne;

                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && LastSavedQuote.Rebates == Quote.Rebates)
                        Quote.Rebates = decimal.MinusOne;

                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && LastSavedQuote.Discount == Quote.Discount)
                        Quote.Discount = decimal.MinusOne;

                    // An unchanged grid selection clears the row, column and position together, so
                    // none of the three is sent.
                    if (InitialLoadDone && LastSavedQuote != null && Quote != null && Quote.SelectedGridPosition == LastSavedQuote.SelectedGridPosition)
                    {
                        Quote.SelectedGridRow = -1;
                        Quote.SelectedGridColumn = -1;
                        Quote.SelectedGridPosition = -1;
                    }

                    // An index outside the mileage list (e.g. after the list got shorter) keeps the
                    // quote's allowance.
                    if (InitialLoadDone && SelectedMileageIndex > -1 && Quote.AnnualMileageList != null && SelectedMileageIndex < Quote.AnnualMileageList.Count)
                        Quote.AnnualMileageAllowance = Quote.AnnualMileageList[SelectedMileageIndex];

                    // A supplied effective date means a history version was requested. The result
                    // is historical only for a read that does not ask for the latest version. A
                    // save in the same situation is a historical save, which skips the
                    // stock-mismatch check.
                    var versionChanged = quoteEffectiveDate.HasValue;
                    var isHistorical = ((quoteEffectiveDate.HasValue || Quote.IsHistorical) && !getLastestVersion && !save);
                    var isHistoricalSave = ((quoteEffectiveDate.HasValue || Quote.IsHistorical) && !getLastestVersion && save);

                    // A historical quote that is recalculated without a date keeps its own
                    // effective date, so the server recalculates that version and not the latest
                    // one.
                    if (Quote.IsHistorical && !quoteEffectiveDate.HasValue && !getLastestVersion && !save)
                    {
                        quoteEffectiveDate = quote.EffectiveDate;
                    }

                    var isOffer = false;

                    // IsSaving also requires a handler that can save. A user who can only accept
                    // never saves through this query.
                    var calcQuery = new Queries.QuoteQuery
                    {
                        OpportunityId = Opportunity.id,
                        IsSaving = save && QuoteTypeHandler.CanSaveQuote,
                        Quote = Quote,
                        TypeChanged = typeChanged,
                        VersionChanged = versionChanged || externalChanges,
                        IsOffer = isOffer,
                        ReapplyTradeValue = false,
                        FromNegoiation = fromNegotiation,
                        EffectiveDate = quoteEffectiveDate
                    };

                    // A user whose handler cannot save accepts the quote instead, and the fetch
                    // below is skipped.
                    if (save && !QuoteTypeHandler.CanSaveQuote)
                    {
                        //The DS is accepting an already existing quote
                        await MWAcceptQuote();
                    }

                    // We don't need to call GetQuoteAsync when: 
                    // 1) The user's MW company is set up to save all quote data on offer submit, and 
                    // 2) The user has clicked either "Submit Offer" or "Accept Offer"
                    if (save == false || QuoteTypeHandler.CanSaveQuote)
                    {
                        // The server's result replaces Quote entirely, so every -1 marker set
                        // above disappears with the old object.
                        var quote = await Queries.QuoteQuery.GetQuoteAsync(calcQuery);

                        if (quote != null)
                        {
                            Quote = ProcessQueryResult(quote);

                            // We will log an update event when the user has submitted an updated quote after the page has been opened.
                            if (logUpdatedEvent)
                            {
                                Logger.LogEvent(QuoteEventLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion, QuoteEventLoggingInfo.EventTypes.Updated));
                            }

                            // We will log a submitted event after a DS or non-DS updates / submits a quote AND if there are differences between the submitted quote and the last saved quote.
                            if (logSubmittedEvent)
                            {
                                // Users with save permission log "Submitted" and others log
                                // "Offered". The combined event carries the new quote id and
                                // version.
                                QuoteEventLoggingInfo.EventTypes submittedEvent = HasSaveQuotePermission? QuoteEventLoggingInfo.EventTypes.Submitted: QuoteEventLoggingInfo.EventTypes.Offered;
                                var combinedEvent = QuoteEventLoggingInfo.CreateCombinedEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion, submittedEvent);
                                Logger.LogEvent(combinedEvent);
                            }

                            //no need to calculate the struck out values again, only update after the initial calculation
                            Quote.CreditScoreOption = QuoteCalculatorParms.CreditScoreOptions.Unchanged;

                            // Overwrites the server's flag with the value worked out from this
                            // call's parameters.
                            Quote.IsHistorical = isHistorical;

                            // Runs the stock-mismatch check only for ordinary loads. It passes
                            // whether the opportunity's sought stock number is empty, which the
                            // check treats as invalid.
                            if (!versionChanged && !isHistoricalSave)
                            {
                                SoughtVehicleToQuoteMismatchStatus(string.IsNullOrEmpty(Opportunity.SoughtVehicle.StockNumber));
                            }

                            //see if we need to bring down the vehicle if matching stock numbers
                            SetQuoteVehicle();

                            // Column and row counts come from the sentinels in the new quote, so
                            // this must run after Quote has been replaced.
                            DetermineColumnsAndRows();

                            RaisePropertyChanged("ShowResidual");
                            // Refills the bound mileage list before the index below is worked out
                            // from it.
                            AnnualMileageList.Reset(Quote.AnnualMileageList);

                            //Setup the tablet vs phone presentations
                            RaisePropertyChanged("FullRowSelect");
                            RaisePropertyChanged("CashDownVisible");
                            RaisePropertyChanged("OnePayLabelsVisible");
                            RaisePropertyChanged("HasTradeValue");
                            RaisePropertyChanged("NoTradeValue");
                            RaisePropertyChanged("CreditScoreVisible");
                            RaisePropertyChanged("AnnualMileageVisible");
                            RaisePropertyChanged("PaymentDisplayLabel");
                            RaisePropertyChanged("LeaseRadioButtonsVisible");
                            RaisePropertyChanged("SalesTax");

                            if (Quote.AnnualMileageList != null)
                            {
                                // Example: allowance 12000 in [10000, 12000, 15000] gives index 1.
                                // An allowance not in the list makes FirstOrDefault return 0, so
                                // the index is -1 unless the list contains 0.
                                int annualMileage = Quote.AnnualMileageList.Where(x => x == Quote.AnnualMileageAllowance).FirstOrDefault();
                                SelectedMileageIndex = Quote.AnnualMileageList.IndexOf(annualMileage);
                            }

                            RaisePropertyChanged("NumQuotePaymentCols");
                            RaisePropertyChanged("IsChangePlansVisible");
                            RaisePropertyChanged("IsChangePlansEnabled");
                            RaisePropertyChanged("ChangePlansText");

                            // Rebuilds the three editable rows from the new term, rate and
                            // residual values.
                            SetupEditableRowValues();
                            // Baseline for TextFieldCompleted and CashDownChanged, which
                            // recalculate only when Quote no longer equals it.
                            LastFetchedQuote = Quote.Clone();

                            // The save baseline moves only on the initial load or a save. A
                            // recalculated but unsaved edit therefore keeps differing from the
                            // baseline and is sent again on the next request.
                            if (!InitialLoadDone || save)
                            {
                                LastSavedQuote = Quote.Clone();
                            }

                            // Payment type 0 has no grid.
                            if (Quote.PaymentType == 0)
                            {
                                PaymentGridVisible = false;
                            }
                            else
                            {
                                PaymentGridVisible = true;
                            }

                            //Get book value of the trade-in vehicle if there is no trade
                            if (!InitialLoadDone && NoTradeValue && Opportunity.TradeIn != null && !String.IsNullOrEmpty(Opportunity.TradeIn.Vin) && Opportunity.TradeIn.BookValue <= decimal.Zero)
                            {
                                // Only on the initial load with no trade allowance: a single
                                // trade-in with a VIN and no book value is valued through the
                                // valuation endpoint.
                                await GetBookValue();
                            }
                            else if (!InitialLoadDone && NoTradeValue && Opportunity.TradeIns.Any())
                            {
                                // Otherwise the book values of all trade-ins are added up.
                                // Example: 8000 and 4000 give an estimated trade value of 12000.
                                var totalTradeInAllowances = decimal.Zero;
                                foreach(var tradeIn in Opportunity.TradeIns)
                                {
                                    totalTradeInAllowances += tradeIn.BookValue;
                                }
                                EstimatedTradeValue = totalTradeInAllowances;
                            }
                        }
                    }

                    // After a save, users with save permission update the negotiation and post a
                    // chat message. Users without it accept the quote instead.
                    if (save && QuoteTypeHandler.CanSaveQuote)
                    {
                        if (HasSaveQuotePermission)
                        {
                            // The negotiation record is brought up to date first, then the chat
                            // message that also notifies the socket is sent.
                            await UpdateQuoteNegotiation();

                            var message = HasSaveQuotePermission ? "Quote Edited" : "Quote Accepted";

                            await SendQuoteSavedMessage(message);

                            // Resets the flag, so a later unchanged allowance is again sent as -1.
                            this.tradeinAllowanceUpdated = false;
                        } else
                        {
                            await MWAcceptQuote();
                        }
                    }
                }
                catch (ArgumentOutOfRangeException argumentEx)
                {
                    // An out-of-range error is logged and also closes the page. Any other
                    // exception is only logged.
                    LogException(new ExceptionLoggingInfo(argumentEx, Logger.CallerFullName(GetType(), nameof(GetQuote)), String.Format(ExMessages.GenericExceptionFormat, "get the quote")));
                    await NavigationService.PopPage();
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetQuote)), String.Format(ExMessages.GenericExceptionFormat, "get the quote")));
                }

                // Reached on every path, because every exception is caught above, so the guard and
                // the busy flag are always released.
                loadingQuote = false;
                IsLoadingData = false;
                RaisePropertyChanged("QuoteVisible");
                RaisePropertyChanged("QuoteNotVisible");
            }

        }

        private QuoteCalculator ProcessQueryResult(QuoteCalculator queryResult)
        {
            // Remove invalid grid cells that can come from balloons or one pay quotes
            queryResult.Cells = queryResult.Cells.Where(x => (x.CashDown != decimal.MinusOne || x.CashDown == decimal.Zero)).ToList();
            // Cells with term 255 are dropped, the same sentinel that DetermineColumnsAndRows uses
            // to count rows.
            queryResult.Cells = queryResult.Cells.Where(x => (x.Term != 255 || x.Term == 1)).ToList();

            // Sort QuotePaymentOptions by the view type id
            if (queryResult.QuotePaymentOptions != null)
            {
                // One pay quote payment option type is different for tablets because we are not able to display all the payment types in a single row.
                // This section allows us to capture the one pay quote payment option and change the type for all devices.

                queryResult.QuotePaymentOptions = queryResult.QuotePaymentOptions.OrderBy(x => x.TypeId).ToList();
                // Options are sorted by type id before type 3424 is relabelled "One Pay". The
                // selected option is then the one whose type id equals the quote's payment type,
                // or null if none matches.
                var onePayQpo = queryResult.QuotePaymentOptions.FirstOrDefault((x) => (x.TypeId == 3424));

                if (onePayQpo != null)
                    onePayQpo.Type = "One Pay";

                queryResult.SelectedQuotePaymentOption = queryResult.QuotePaymentOptions.FirstOrDefault((x) => (x.TypeId == queryResult.PaymentType));
            }

            // Only show Cash Down IF, Cash Short - Gross, and Cash Short - Cap Cost fields when its a lease.
            if (queryResult.PaymentType == 715)
            {
                // The first cell's cash-down type chooses the lease radio button. Type 0 also
                // shows the up-front cost and the selected cell's non-capitalised sales tax. Types
                // 1 and 2 use the quote's sales tax.
                if (queryResult.Cells != null && queryResult.Cells.FirstOrDefault() != null)
                {
                    if (queryResult.Cells.FirstOrDefault().CashDownType == 0)
                    {
                        CashDownIFSelected = true;
                        CashShortGrossSelected = false;
                        CashShortCapCostSelected = false;

                        UpFrontCostVisible = true;
                        UpFrontCost = queryResult.SelectedGridCell.UpFront;
                        SalesTax = queryResult.SelectedGridCell.SalesTaxNonCapitalized;
                    }
                    if (queryResult.Cells.FirstOrDefault().CashDownType == 1)
                    {
                        CashDownIFSelected = false;
                        CashShortGrossSelected = false;
                        CashShortCapCostSelected = true;

                        UpFrontCostVisible = false;
                        SalesTax = queryResult.SalesTax;
                    }
                    if (queryResult.Cells.FirstOrDefault().CashDownType == 2)
                    {
                        CashDownIFSelected = false;
                        CashShortGrossSelected = true;
                        CashShortCapCostSelected = false;

                        UpFrontCostVisible = false;
                        SalesTax = queryResult.SalesTax;
                    }

                }
            }
            else 
            {
                // Any payment type other than 715 clears all three lease choices and hides the
                // up-front cost.
                CashDownIFSelected = false;
                CashShortGrossSelected = false;
                CashShortCapCostSelected = false;

                UpFrontCostVisible = false;
                SalesTax = queryResult.SalesTax;
            }

            if (queryResult.PaymentType == 3424)
            {
                var cells = queryResult.Cells;
                var newGridCells = new List<QuoteCalculator.GridCell>();
                foreach (var cell in cells)
                {
                    cell.OnePayMode = true;
                    newGridCells.Add(cell);
                    // only add one-pay information to the first open cell
                    decimal amount = cell.Term * cell.MonthlyPayment + queryResult.BackEndAddOnsNonCapitalized + cell.FeesNonCapitalized + cell.SalesTaxNonCapitalized - queryResult.NetTrade - queryResult.Rebates;
                    // Each real cell gets up to two filler cells in the next columns that show the
                    // one-pay amount. Example: term 1 × 30000 + add-ons 500 + fees 200 + tax 1800
                    // − net trade 5000 − rebates 1000 = 26500.
                    for (int i = 1; i <= 2; i++)
                    {
                        var dummyCell = new QuoteCalculator.GridCell()
                        {
                            OnePayMode = true,
                            MonthlyPayment = amount,
                            Row = cell.Row,
                            Column = cell.Column+i
                        };
                        // Caps the grid near ten cells. Example: with four real cells, cells one
                        // to three each get two fillers (9 cells), and the fourth real cell is
                        // added as the 10th with no fillers.
                        if (newGridCells.Count > 9)
                            break;
                        newGridCells.Add(dummyCell);
                    }
                }

                queryResult.Cells = newGridCells;
            }

            // Every cell takes the company-level ShowRates flag, so rates show or hide across the
            // whole grid at once.
            foreach(QuoteCalculator.GridCell cell in queryResult.Cells)
            {
                cell.ShowRate = ShowRates;
            }

            return queryResult;
        }

        private async Task UpdateQuoteNegotiation()
        {
            // Only update quote negotiation if permission is set and quote negotiation is live
            if (HasSaveQuotePermission && Quote != null && quoteNegotiation != null &&  Quote.Id > 0 && (quoteNegotiation.Id > 0))
            {
                // Update quote negotiation with new quote information
                quoteNegotiation.QuoteId = Quote.Id;
                quoteNegotiation.DeskingManagerId = ClientService.CurrentUser.ImpersonatedUser.id;
                quoteNegotiation.Status = 3466;
                quoteNegotiation.WaitingOnDM = false;
                // A quote without an effective date sends DateTime.MinValue as the edit date.
                quoteNegotiation.LastEditDate = Quote.EffectiveDate.GetValueOrDefault();
                quoteNegotiation.LastEditUserId = quoteNegotiation.DeskingManagerId;

                // Keeps the returned record only when the response carries one. Otherwise the
                // locally edited copy is kept.
                var response = await quoteNegotiationEndpoint.PutAsync(quoteNegotiation, false);
                if (response != null && response.Result != null)
                {
                    quoteNegotiation = response.Result;
                }
            }
        }

        private async Task MWAcceptQuote()
        {
            // Accepts using the selected grid cell's id and the quote's effective date. Reads
            // SelectedGridCell without a null check.
            var query = new Briretec.Mobile.Modules.Opportunity.Queries.QuoteAcceptedQuery
            {
                OpportunityId = Opportunity.id,
                SelectedPayment = Quote.SelectedGridCell.Id,
                VersionDate = Quote.EffectiveDate
            };

            var response = await quoteEndpoint.PutAsync(query, false);
            // The "Accepted" event is logged only when the PUT reports success and returns a
            // result.
            if (response?.Success == true && response?.Result != null)
            {
                Logger.LogEvent(QuoteEventLoggingInfo.CreateCombinedEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion, QuoteEventLoggingInfo.EventTypes.Accepted));
            }
        }

        private async Task SendQuoteSavedMessage(string messageText)
        {
            //Add quote saved message to the negotiation chat.
            MessagingCenter.Send<QuoteMessage>(new QuoteMessage { Message = messageText, CompanyId = ClientService.CurrentUser.CurrentChildCompanyId, QuoteNegotiationId = (QuoteNegotiationId ?? 0), SenderId = ClientService.CurrentUser.UserId, SenderName = $"{ClientService.CurrentUser.LastName}, {ClientService.CurrentUser.FirstName}", EntryDate = DateTime.Now }, AppConstants.MessageKeys.NewMessage);
            
            // The quote-updated notice is sent with no quote data, and only if the socket is
            // connected.
            await SendQuoteUpdatedToSocket(null);
        }

        private async Task SetQuoteVehicle()
        {
            // When the quote's VIN differs from the sought vehicle's, the quote's vehicle is
            // looked up in inventory by its trimmed VIN. A blank VIN leaves QuoteVehicle
            // unchanged, and a failed lookup is thrown and then logged. Otherwise the sought
            // vehicle is used, with its price overwritten by the quote price.
            if (Quote != null && Opportunity != null && Opportunity.SoughtVehicle != null && Quote.Vin != Opportunity.SoughtVehicle.Vin)
            {
                try
                {
                    string vin = Quote?.Vin?.Trim();
                    if (!string.IsNullOrEmpty(vin))
                    {
                        var query = new InventoryVinQuery { VIN = vin };
                        var response = await inventoryVinEndpoint.GetAsync(query, false);

                        if (response?.Success != true || response.Result == null)
                        {
                            throw new Exception("There was an unknown exception while trying to get the sought vehicle from inventory.");
                        }

                        var invItem = response.Result;
                        // An inventory item without a child company takes the current user's,
                        // before it is turned into a SoughtVehicle.
                        invItem.ChildCompanyId = invItem.ChildCompanyId ?? ClientService.CurrentUser.CurrentChildCompanyId;
                        QuoteVehicle = invItem.ConvertToSoughtVehicle();
                    }
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SetQuoteVehicle)), String.Format(ExMessages.GenericExceptionFormat, "get the sought vehicle data")));
                }
            }
            else if (Opportunity != null && Opportunity.SoughtVehicle != null)
            {
                //intialize to current quote vehicle
                QuoteVehicle = Opportunity.SoughtVehicle;
                //make sure the price of the quote matches the vehicle price so no future mismatch occurs
                QuoteVehicle.Price = Quote.Price;
            }

            //if the quote price is not shown in the quote price label (it's empty)
            //and the quote vehicle was not copied from opportunity sought vehicle
            if (Quote.QuoteId == 0 || Quote.Price == decimal.Zero)
            {
                // A new or zero-priced quote gets the vehicle's display price once, keeping its
                // own price if there is no display price. Reads QuoteVehicle without a null check.
                if (!isQuotePriceInitialized)
                {
                    Quote.Price = QuoteVehicle.DisplayPrice ?? Quote.Price;
                    RaisePropertyChanged("Quote");
                    isQuotePriceInitialized = true; // want to do this only once because the user may clear it after 1st set
                }
            }

            // The window sticker is looked up for whichever vehicle was chosen above, then the
            // price label is refreshed.
            await GetWindowSticker();
            RaisePropertyChanged("QuotePriceLabel");
        }

        private async Task GetWindowSticker()
        {
            string friendlyErrorMessage = String.Format(ExMessages.GenericExceptionFormat, "retrieve the window sticker url.");
            try
            {
                // Without a VIN there is nothing to look up. The finally block still raises
                // HasWindowSticker.
                if (string.IsNullOrEmpty(QuoteVehicle?.Vin))
                {
                    return;
                }
                var query = new Queries.InventoryItemQuery { VIN = QuoteVehicle.Vin, ItemType = InventoryItem.ItemTypes.WindowStickerUrl };
                var response = await inventoryItemEndpoint.GetAsync(query, false);
                if (response?.Success != true)
                {
                    Exception ex = new Exception("There was an unknown server-side exception while trying to retrieve the window sticker url.");
                    throw ex;
                }
                // A successful response with no result keeps any URL the vehicle already had.
                if (response.Result != null)
                {
                    QuoteVehicle.WindowStickerUrl = response.Result.Value;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetWindowSticker)), friendlyErrorMessage, false));
            }
            finally
            {
                RaisePropertyChanged(() => HasWindowSticker);
            }
        }

        private async void ViewWindowSticker()
        {
            var pdfUrl = QuoteVehicle.WindowStickerUrl;

            // On Android the PDF URL is wrapped in a call to the app's helper endpoint on the
            // default base URL. Other platforms open the sticker URL directly in the PDF viewer
            // popup.
            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                // We need to route android down a path where we can download it before displaying it
                // The helper method knows how to do that so we call it
                var query = new Queries.HelperQuery { Method = Queries.HelperQuery.Methods.GetPDF, PDFUrl = pdfUrl };
                pdfUrl = $"{ServiceHelper.ClientService.DefaultBaseUrl}{query.BuildUrl()}";
            };

            WebViewPopupPage webViewPopupPage = new WebViewPopupPage { Title = "Window Sticker" };
            WebViewPopupPageModel webPageModel = new WebViewPopupPageModel();
            webViewPopupPage.BindingContext = webPageModel;
            WebViewPopupPageModel.InitArgs args = new WebViewPopupPageModel.InitArgs
            {
                Url = pdfUrl,
                TitleBarText = "Window Sticker",
                IsPdfViewer = true,
                ZoomEnabled = true,
                ShowLoadingIndicator = true
            };

            webPageModel.Init(args);
            await ServiceHelper.NavigationService.PushPopUpPage(webViewPopupPage, false);
        }

        private async void SoughtVehicleToQuoteMismatchStatus(bool soughtStockIsBad)
        {
            // Only users whose handler can save see these prompts. An empty sought stock number
            // shows the invalid-stock alert and returns before the one-time flag is cleared, so it
            // can show again on the next fetch.
            if (QuoteTypeHandler.CanSaveQuote)
            {
                if (soughtStockIsBad)
                {
                    await CoreMethods.DisplayAlert("Invalid Stock Number", "Stock number in opportuntiy is not valid.", "OK");
                    return;
                }
                if (Quote == null || Opportunity == null || canShowSoughtVehicleMismatchAlert == false)
                    return;

                // Cleared before any prompt, so prompts from this check appear at most once until
                // IsNewQuoteAvailable sets the flag again.
                canShowSoughtVehicleMismatchAlert = false;

                if (Opportunity.SoughtVehicle != null && Opportunity.SoughtVehicle.StockNumber.Length > 0)
                {
                    // A quote with an empty stock number is flagged as a mismatch, unless
                    // overrideSoughtStock equals it, and the user is asked whether to move the
                    // quote to the sought vehicle.
                    if (Quote.StockNumber.Length < 1)
                    {
                        // Quote StockNumber is already blank, coming in from server Quote StockNumber was blank. Update without asking.
                        if (overrideSoughtStock == null || !overrideSoughtStock.Equals(Quote.StockNumber))
                            SoughtVehicleMismatch = true;

                        overrideSoughtStock = null;
                        if (await CoreMethods.DisplayAlert("Stock Number Mismatch", $"The last saved quote does not have a vehicle. Update to " + $"{ Opportunity.SoughtVehicle.VehicleYear} { Opportunity.SoughtVehicle.VehicleMake} { Opportunity.SoughtVehicle.VehicleModel}?", "Yes", "No"))
                        {
                            await UpdateQuoteWithOpportunityStock();
                        }
                    }
                    else
                    {
                        // Quote has a different stock number than Sought vehicle stock number. Alert.
                        SoughtVehicleMismatch = !Quote.StockNumber.Equals(Opportunity.SoughtVehicle.StockNumber, StringComparison.OrdinalIgnoreCase);

                        // Stock numbers are compared case-insensitively. Example: "a123" against
                        // "A123" is not a mismatch.
                        if (SoughtVehicleMismatch)
                        {
                            if (HasSaveQuotePermission)
                            {
                                // DS Role: show alert with options.
                                if (await CoreMethods.DisplayAlert("Stock Number Mismatch", $"This payment estimate is based on " + $"{ Quote.YearMakeModelDescription }. " + $"Would you like to override with { Opportunity.SoughtVehicle.VehicleYear} { Opportunity.SoughtVehicle.VehicleMake} { Opportunity.SoughtVehicle.VehicleModel}.", "Yes", "No"))
                                {
                                    // "Change Vehicle" keeps the quote's structure and re-prices
                                    // it, while "New Vehicle Quote" resets its terms and rates.
                                    // Cancel does nothing.
                                    string buttonSelected = await CoreMethods.DisplayActionSheet("Reset Vehicle for Quote", "Cancel", null, "Change Vehicle", "New Vehicle Quote", "Cancel");
                                    if (buttonSelected == "Change Vehicle")
                                    {
                                        await UpdateQuoteWithOpportunityStock();
                                    }
                                    else if (buttonSelected == "New Vehicle Quote")
                                    {
                                        await NewQuoteWithOpportunityStock();
                                    }
                                }
                            }
                            else
                            {
                                //let user know the opportunity vehicle changed
                                await CoreMethods.DisplayAlert("Opportunity Vehicle Updated", "Showing quote for previous vehicle.", "OK");
                            }
                        }
                    }
                }
                else
                {
                    // An opportunity without a sought stock number clears the mismatch flag.
                    SoughtVehicleMismatch = false;
                }
            }
        }

        private async Task UpdateQuoteWithOpportunityStock()
        {
            // Only update if quote has no Stock Number, coming in from server the Stock Number was blank
            Quote.StockNumber = Opportunity.SoughtVehicle.StockNumber;
            Quote.Price = decimal.MinusOne;

            // reset last saved to default values so get quote will reset any default parms
            if (LastSavedQuote != null)
            {
                LastSavedQuote.SelectedGridPosition = -1;
                LastSavedQuote.SelectedGridRow = -1;
                LastSavedQuote.SelectedGridColumn = -1;
                LastSavedQuote.Rebates = decimal.MinusOne;
                LastSavedQuote.CashDown1 = decimal.MinusOne;
                LastSavedQuote.CashDown2 = decimal.MinusOne;
                LastSavedQuote.CashDown3 = decimal.MinusOne;
                LastSavedQuote.Term1 = -1;
                LastSavedQuote.Term2 = -1;
                LastSavedQuote.Term3 = -1;
                LastSavedQuote.SellRate1 = decimal.MinusOne;
                LastSavedQuote.SellRate2 = decimal.MinusOne;
                LastSavedQuote.SellRate3 = decimal.MinusOne;
                LastSavedQuote.ResidualFactor1 = decimal.MinusOne;
                LastSavedQuote.ResidualFactor2 = decimal.MinusOne;
                LastSavedQuote.ResidualFactor3 = decimal.MinusOne;
            }

            // Saves and asks for the latest version, so the result becomes the new save baseline.
            await GetQuote(save: true, getLastestVersion: true);
        }

        private async Task NewQuoteWithOpportunityStock()
        {
            // Unlike UpdateQuoteWithOpportunityStock, the quote's own fields are set to -1 here,
            // so these are sent as -1 whatever the baseline holds. The price is kept.
            Quote.StockNumber = Opportunity.SoughtVehicle.StockNumber;
            //reset default values so get quote will reset any default parms
            Quote.SelectedGridPosition = -1;
            Quote.SelectedGridRow = -1;
            Quote.SelectedGridColumn = -1;
            Quote.CashDown1 = decimal.MinusOne;
            Quote.CashDown2 = decimal.MinusOne;
            Quote.CashDown3 = decimal.MinusOne;
            Quote.Rebates = decimal.MinusOne;
            Quote.Term1 = -1;
            Quote.Term2 = -1;
            Quote.Term3 = -1;
            Quote.SellRate1 = decimal.MinusOne;
            Quote.SellRate2 = decimal.MinusOne;
            Quote.SellRate3 = decimal.MinusOne;
            Quote.ResidualFactor1 = decimal.MinusOne;
            Quote.ResidualFactor2 = decimal.MinusOne;
            Quote.ResidualFactor3 = decimal.MinusOne;

            await GetQuote(save: true, getLastestVersion: true);
        }

        private async Task ReloadOpportunity()
        {
            try
            {
                // Clears the query's store before fetching, so the opportunity comes fresh from
                // the server. A null result keeps the current Opportunity.
                Queries.OpportunityQuery.ClearStore();
                var opportunity = await Queries.OpportunityQuery.GetOpportunityAsync(customer.id);
                if (opportunity != null)
                {
                    Opportunity = opportunity;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(ReloadOpportunity)), String.Format(ExMessages.GenericExceptionFormat, "get the opportunity")));
            }
        }

        private void SetSelectedGridCell()
        {
        }

        #endregion

        #region Command Execution

        private async Task GetBookValue()
        {
            // The valuation needs the company's first postal address for state and ZIP. A failed
            // request shows an alert and leaves the estimate unchanged.
            var companyResult = await tradeinCompanyEndpoint.GetAsync(false);
            if (companyResult.RequestFailed)
            {
                await CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                return;
            }

            var userAddress = companyResult.Result.PostalAddresses.FirstOrDefault();
            var query = new VehicleValuationQuery { Mileage = Opportunity.TradeIn.EstimatedMileage, VIN = Opportunity.TradeIn.Vin, State = userAddress.State, Zip = userAddress.Zip };

            var result = await tradeinBookValueEndpoint.GetAsync(query, false);
            // Several valuations are averaged. Example: 9000 and 11000 give an estimated trade
            // value of 10000. No results leave it as it was.
            if (result != null && result.Results != null && result.Results.Count() > 0)
            {
                var BookValue = result.Results.Average(x => x.Value);
                EstimatedTradeValue = BookValue;
            }
        }

        private List<T> ListFromString<T>(string key)
        {
            List<T> values = new List<T>();
            // Collects, by reflection, every runtime property of Quote whose name contains the
            // key. Example: "SellRate" would match SellRate1 to SellRate3, in reflection order. A
            // value of another type makes the cast throw.
            foreach (PropertyInfo propertyInfo in Quote.GetType().GetRuntimeProperties().Where((PropertyInfo x) => x.Name.Contains(key)))
            {
                values.Add((T)propertyInfo.GetValue(Quote));
            }
            return values;
        }

        public void SetupEditableRowValues()
        {
            List<EditableQuoteRow> rows = new List<EditableQuoteRow>();
            // Keys 1 to 3 tie each row to the matching Term, SellRate and ResidualFactor.
            // QuoteGridUpdateReceived uses the same keys to write edits back.
            rows.Add(new EditableQuoteRow(1, Quote.Term1, Quote.SellRate1, Quote.ResidualFactor1));
            rows.Add(new EditableQuoteRow(2, Quote.Term2, Quote.SellRate2, Quote.ResidualFactor2));
            rows.Add(new EditableQuoteRow(3, Quote.Term3, Quote.SellRate3, Quote.ResidualFactor3));
            GridEditValues = rows;
        }

        private async void PaymentTypeChanged(QuotePaymentOption QuotePaymentOption)
        {
            // Only an unsaved quote (Id ≤ 0) is switched to default credit-score rates. Switching
            // then recalculates with typeChanged, so the server re-derives values for the new
            // type.
            if (Quote.Id <= 0)
            {
                //only update the credit score status a new quote (credit score doesn't show in historical quotes)
                Quote.CreditScoreOption = QuoteCalculatorParms.CreditScoreOptions.DefaultRates;
            }

            Quote.PaymentType = QuotePaymentOption.TypeId.Value;
            await GetQuote(typeChanged: true);

            RaisePropertyChanged("IsChangePlansEnabled");
        }

        private async void TextFieldCompleted(object value)
        {
            if (LastFetchedQuote != null && Quote != null)
            {
                // Recalculates only when the quote differs from the last fetch, or when the
                // mileage index moved since its previous value. Example: moving the index from 1
                // to 2 refetches even if the quote itself compares equal.
                if (!(LastFetchedQuote.Equals(Quote)) || (lastSelectedMileageIndex != SelectedMileageIndex))
                {
                    // A changed credit score sets Changed, which sends the new score with this
                    // recalculation; like any other field it does not save the quote.
                    if (Quote.CreditScore != LastFetchedQuote.CreditScore)
                    {
                        Quote.CreditScoreOption = QuoteCalculatorParms.CreditScoreOptions.Changed;
                    }

                    await GetQuote();
                }
            }
        }

        private async void ApplyTradeClicked()
        {
            // Copies the estimate into the allowance and recalculates. An estimate of 0 clears any
            // allowance, because TradeValue treats 0 as no trade.
            Quote.TradeInAllowance = EstimatedTradeValue;
            RaisePropertyChanged("HasTradeValue");
            RaisePropertyChanged("NoTradeValue");
            await GetQuote();
        }

        private async void NoVehicleClicked()
        {
            // Opens inventory with this page recorded as the previous page. When the user returns,
            // Reload refetches the opportunity if it still has no sought vehicle.
            InventoryPageModel.PageContext nextContext = new InventoryPageModel.PageContext
            { 
                Customer = customer,
                PreviousPage = PageTypes.Quote
            };
            var nextPageModel = PageModelHelper.ResolvePageModel<InventoryPageModel, InventoryPageModel.PageContext>(nextContext);
            await NavigationService.PushPage(nextPageModel);
        }

        private async void SubmitOfferClicked()
        {
            // Marks the step completed before saving, so it stays marked even if the save fails
            // and only logs.
            IsStepCompleted = true;
            await GetQuote(save: true, logSubmittedEvent: true);

            // NoSaveQuotePermissions = User is a salesman and has been submitting offers
            // The quote does not save
            if (!HasSaveQuotePermission)
            {
                await NavigationService.PopPage();
            }
        }

        /// <summary>
        /// Edit grid clicked.
        /// </summary>
        private async void EditGridClicked(string index)
        {
            // Only the strings "1" to "3" open the popup, seeded with that row's term, rate and
            // residual. Any other index leaves pageModel null and nothing opens.
            var page = new EditQuoteGridPopup();
            EditQuoteGridPopupPageModel pageModel = null;
            if (index == "1")
                pageModel = new EditQuoteGridPopupPageModel(1, Quote.Term1, Quote.SellRate1, Quote.ResidualFactor1, ShowResidual);
            else if (index == "2")
                pageModel = new EditQuoteGridPopupPageModel(2, Quote.Term2, Quote.SellRate2, Quote.ResidualFactor2, ShowResidual);
            else if (index == "3")
                pageModel = new EditQuoteGridPopupPageModel(3, Quote.Term3, Quote.SellRate3, Quote.ResidualFactor3, ShowResidual);

            if (pageModel != null)
            {
                page.BindingContext = pageModel;
                await NavigationService.PushPopUpPage(page);
            }
        }

        private async void GoToFiveLinerClicked()
        {
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CreditApplicationPageModel, ALNOVIACustomer>(Customer));
        }

        private async void GoToCompanyWorksheetsClicked(object obj)
        {
            var initArgs = new QuoteWorksheetPageModel.InitArgs { Customer = Customer, WorksheetCategory = CompanyWorksheet.CategoryTypes.Desking, ContextType = QuoteWorksheetPageModel.ContextTypes.Desking };
            var pageModel = PageModelHelper.ResolvePageModel<QuoteWorksheetPageModel, QuoteWorksheetPageModel.InitArgs>(initArgs);
            
            await NavigationService.PushPage(pageModel);
        }

        private async void LeaseCashDownClicked(string selection)
        {
            // "CashDownIF" maps to type 0, "CashShortGross" to 2, and anything else to 1, the same
            // codes ProcessQueryResult reads. GetQuote copies the first cell's type into
            // Quote.CashDownType before it sends the request.
            if (selection.Equals("CashDownIF"))
            {
                Quote.Cells.FirstOrDefault().CashDownType = 0;
            }
            else if (selection.Equals("CashShortGross"))
            {
                Quote.Cells.FirstOrDefault().CashDownType = 2;
            }
            else
            {
                Quote.Cells.FirstOrDefault().CashDownType = 1;
            }

            await GetQuote(getLastestVersion: true);
        }

        private async void QuoteHistory()
        {
            var page = new QuoteHistoryPage();
            var pageModel = new QuoteHistoryPageModel();

            page.BindingContext = pageModel;
            // The history popup is given the current quote id. Picking a version there comes back
            // through QuoteLoadMessage.
            pageModel.Init(Quote.Id);
            await NavigationService.PushPopUpPage(page);
        }

        #region Events
        private async void QuoteGridUpdateReceived(EditableQuoteRow UpdatedRow)
        {
            // A clone taken before the row is applied lets an edit that changes nothing skip the
            // recalculation.
            QuoteCalculator old = Quote.Clone();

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
            if (!Quote.Equals(old))
            {
                // Clears the payment options before the recalculation, so the server sends a fresh
                // set for the new terms.
                Quote.PaymentOptions = null;
                await GetQuote();
            }
        }

        #endregion Events

        private async void CashDownChanged()
        {
            // Compares with the last fetch, so tabbing out of an unchanged cash-down field makes
            // no request. Reads LastFetchedQuote without a null check.
            if (!LastFetchedQuote.Equals(Quote))
            {
                await GetQuote();
            }

        }

        private async void ChangePlansClicked()
        {
            // For product code "darwin" the quote is saved first, then the dashboard opens in the
            // external browser. The socket is disconnected only if the launch succeeded, and the
            // resume handler reloads later.
            if (darwinProductCode.Equals("darwin", StringComparison.OrdinalIgnoreCase))
            {
                IsLoadingData = true;
                //save before sending to darwin
                await GetQuote(save: true);

                if (await LaunchDarwin())
                {
                    await DisconnectNegotiationChannel();
                }

                IsLoadingData = false;
            }

            // For "DarwinPlanSel" the saved quote goes to the in-app plan questions. Keeping the
            // socket open covers the pages pushed on top of this one.
            if (darwinProductCode.Equals("DarwinPlanSel", StringComparison.OrdinalIgnoreCase))
            {
                await GetQuote(save: true);
                closeSocketOnDisappear = false;
                //the flow is different for plan selections and has a different UX
                var initArgs = new ProtectionPlansQuestionsPageModel.InitArgs { Customer = Customer, Opportunity = Opportunity, QuoteCalculator = Quote, HasSaveQuotePermission = HasSaveQuotePermission };
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<ProtectionPlansQuestionsPageModel, ProtectionPlansQuestionsPageModel.InitArgs>(initArgs));
            }
        }

        private void GridCellClicked(QuoteCalculator.GridCell cell)
        {
            // Only the lease "Cash Down IF" layout shows per-cell up-front figures. Tapping a cell
            // then copies its up-front cost and non-capitalised sales tax.
            if (this.UpFrontCostVisible)
            {
                this.UpFrontCost = cell.UpFront;
                this.SalesTax = cell.SalesTaxNonCapitalized;
            }
        }

        private void DetermineColumnsAndRows()
        {
            //determine the number of columns
            if (Quote.SelectedPaymentType == PaymentTypes.OnePay)
            {
                Columns = 3;
            }
            else
            {
                if (Quote.CashDown3 >= decimal.Zero)
                {
                    Columns = 3;
                }
                else if (Quote.CashDown2 >= decimal.Zero)
                {
                    Columns = 2;
                }
                else
                {
                    Columns = 1;
                }
            }

            //determine the number of rows
            if (Quote.Term3 != QuoteCalculator.INVALID_VAL_255)
            {
                Rows = 3;
            }
            else if (Quote.Term2 != QuoteCalculator.INVALID_VAL_255)
            {
                Rows = 2;
            }
            else
            {
                Rows = 1;
            }
            RaisePropertyChanged("CashDown2Visible");
            RaisePropertyChanged("CashDown3Visible");
            RaisePropertyChanged("Edit2Visible");
            RaisePropertyChanged("Edit3Visible");
        }

        /// <summary>
        /// Set while the chat popup is being pushed, so a second tap during that await is ignored.
        /// </summary>
        bool disable = false;

        private async void ChatIconClicked()
        {
            if (disable)
                return;
            disable = true;
            ChatPage page = new ChatPage();
            // The chat page gets a snapshot list of the current messages. New ones reach it
            // through the NewMessages message.
            ChatPageModel pageModel = new ChatPageModel(Messages.ToList());
            page.BindingContext = pageModel;
            ChatAlert = false;
            await NavigationService.PushPopUpPage(page);

            Logger.LogEvent(QuoteEventLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion, QuoteEventLoggingInfo.EventTypes.ViewMessages));

            disable = false;
        }

        #endregion

        #region Chat Management

        private async Task GetQuoteNegotiation()
        {
            try
            {
                if (Opportunity != null)
                {
                    var query = new QuoteNegotiationQuery { DealId = Opportunity.id };
                    var response = await quoteNegotiationEndpoint.GetAsync(query, false);
                    // A failed or empty response leaves the current negotiation and id in place.
                    if (response != null && !response.RequestFailed && response.Result != null)
                    {
                        QuoteNegotiationId = response.Result.Id;

                        quoteNegotiation = response.Result;
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetQuoteNegotiation)), String.Format(ExMessages.GenericExceptionFormat, "the quote negotiation")));
            }
        }

        private async Task GetQuoteMessages()
        {
            try
            {
                //Get quote messages since the last time loaded
                if (QuoteNegotiationId != null && QuoteNegotiationId > 0)
                {
                    lastQuoteMessageId = GetLastQuoteMessageId();
                    var query = new QuoteMessageQuery { QuoteNegotiationId = QuoteNegotiationId.Value };
                    var response = await quoteMessageEndpoint.GetAsync(query, false);
                    if (response != null && !response.RequestFailed && response.Results != null)
                    {
                        UpdateQuoteMessages(response.Results);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetQuoteMessages)), String.Format(ExMessages.GenericExceptionFormat, "the quote message")));
            }
        }

        private void UpdateQuoteMessages(QuoteMessage[] messages)
        {
            // Nothing is added unless the server holds more messages than the local list.
            bool newMessages = NewMessagesReceived(messages);
            if (newMessages)
            {
                AddNewMessages(messages);
            }
        }

        private bool NewMessagesReceived(QuoteMessage[] messages)
        {
            //Compare last quote message id retrieved to the number of quote messages listed in the results
            var isNewMessage = messages.Length > Messages.Count;

            //Set alert on if the messages area is not showing and not the first time we are loading the messages
            ChatAlert = ChatPageVisible || !InitialLoadDone ? false : isNewMessage;

            return isNewMessage;
        }

        private void AddNewMessages(QuoteMessage[] messages)
        {
            // With an empty local list the last id is not above zero, so every message is loaded
            // in id order. Otherwise only messages with higher ids are appended.
            var lastSavedId = GetLastQuoteMessageId();

            if (lastSavedId.HasValue && lastSavedId > 0)
            {
                //Get new quote messages not listed in the messages list
                var newMessageList = messages.Where(x => x.id > lastSavedId).OrderBy(x => x.id).ToList();

                if (newMessageList.Count > 0)
                {
                    //Add new quote messages to list
                    Messages.AddRange(newMessageList);

                    FireUpdatedMessagesMessage(newMessageList);
                }
            }
            else
            {
                //Add all the messages
                Messages.Reset(messages.OrderBy(x => x.id));

                FireUpdatedMessagesMessage(messages.ToList());
            }
        }

        private int? GetLastQuoteMessageId()
        {
            if (Messages != null)
            {
                // Returns the highest local id. An empty list gives the default value, which
                // AddNewMessages treats as "load all".
                return Messages.OrderByDescending(x => x.id).Select(y => y.id).FirstOrDefault();
            }

            return null;
        }

        private void FireUpdatedMessagesMessage(List<QuoteMessage> newMessages)
        {
            // Sends the batch in id order on the NewMessages key for the open chat view.
            MessagingCenter.Send<List<QuoteMessage>>(newMessages.OrderBy(x => x.id).ToList(), AppConstants.MessageKeys.NewMessages);
        }


        private async void AddNewMessage(QuoteMessage message)
        {
            try
            {
                // The socket copy goes out first and only if connected. The message is then
                // posted, and only the server's returned record is added locally.
                await SendMessageToSocket(message);

                //Save new message
                if (quoteNegotiationId != null)
                {
                    message.CompanyId = ClientService.CurrentUser.CurrentChildCompanyId;
                    message.QuoteNegotiationId = (int)QuoteNegotiationId;
                    message.SenderId = ClientService.CurrentUser.CurrentUserId;

                    var response = await quoteMessageEndpoint.PostAsync(message, false);
                    if (response != null && !response.RequestFailed && response.Result != null)
                    {
                        Messages.Add(response.Result);

                        FireUpdatedMessagesMessage(new List<QuoteMessage> { response.Result });

                        // System notices such as the saved-quote message are stored too. Only
                        // user-entered messages are logged as sent.
                        if (message.IsUserEntered)
                        {
                            // All messages will be saved to the messages table (including "has saved this quote"). Let us differenitate and only log user entered messages as session events.
                            Logger.LogEvent(QuoteEventLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, Quote.QuoteVersion, QuoteEventLoggingInfo.EventTypes.SendMessage));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(AddNewMessage)), String.Format(ExMessages.GenericExceptionFormat, "add the quote message")));
            }
        }

        private async Task SetUpNegotiationChannel()
        {
            try
            {
                // With the channel disabled, polling takes over entirely.
                if (!NEGOTIATION_CHANNEL_ENABLED)
                {
                    ScheduleRecurringEvents();
                    return;
                }

                // If the user is not at the quote page or does not have a desking role, they should not be added to any rooms.
                if (!ViewIsVisible || !HasSaveQuotePermission)
                {
                    // Users who are not on this page or who cannot save join no rooms. The socket,
                    // if any, is disconnected and polling takes over.
                    await negotiationSocket?.DisconnectAsync();
                    ScheduleRecurringEvents();
                    return;
                }

                // Each user joins two rooms named after the current company and the opportunity:
                // one for deal negotiation and one for worksheet chat control.
                string dealRoom = $"quotenegotiation_chat_{ClientService.CurrentUser.CurrentCompanyId}_{Opportunity.id}";
                string chatRoomControl = $"enhancedmobileworksheet_chat_{ClientService.CurrentUser.CurrentCompanyId}_{Opportunity.id}";

                // The socket is built only once per page model, with the user token in the query
                // and the WebSocket transport. Later calls reuse it.
                if (negotiationSocket == null)
                {
                    var builder = new SocketIOOptions
                    {
                        Query = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("UserToken", ClientService.UserToken) },
                        Transport = SocketIOClient.Transport.TransportProtocol.WebSocket
                    };

                    negotiationSocket = new SocketIO(ClientService.DefaultBaseUrl, builder);
                    negotiationSocket.OnConnected += async (sender, e) =>
                    {
                        try
                        {
                            // The reference can be cleared by a disposal before this callback
                            // runs, in which case no rooms are joined.
                            if (negotiationSocket == null)
                                return;

                            await negotiationSocket.EmitAsync("room", dealRoom);
                            await negotiationSocket.EmitAsync("room", chatRoomControl);
                        }
                        catch (Exception ex)
                        {
                            LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SetUpNegotiationChannel)), String.Format(ExMessages.GenericExceptionFormat, "finalize the negotiation channel connection"), false));
                        }
                    };
                    negotiationSocket.OnDisconnected += (sender, e) =>
                    {
                        // An unexpected drop starts polling. A drop that
                        // DisconnectNegotiationChannel flagged as intentional does not.
                        if (!negotiationSocketDisconnectPending)
                        {
                            //The code reaches this point if the channel was intentionally disconnected: on page disposal, when generating an error, etc.
                            ScheduleRecurringEvents();
                        }

                        //we don't want the disconnect(s) fired under app intentional actions to cause polling.
                        negotiationSocketDisconnectPending = false;
                    };

                    await negotiationSocket.ConnectAsync();

                }

                // Every "update" event is handled on the main thread. The payload's text is
                // matched against the two room names to decide how to parse it.
                negotiationSocket.On("update", (data) =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            var dataRaw = data.ToString();
                            if (dataRaw.IndexOf(dealRoom, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                // The payload is a JSON array of strings whose first element holds
                                // the JSON message itself, so it is parsed twice.
                                var vv = JsonConvert.DeserializeObject<List<string>>(dataRaw);
                                var obj = JsonConvert.DeserializeObject<Message>(vv[0]);

                                // A message can arrive before the negotiation exists locally, so
                                // the id is fetched first.
                                if (QuoteNegotiationId == null || QuoteNegotiationId < 1)
                                {
                                    await GetQuoteNegotiation();
                                }

                                var actionVal = obj.action;

                                if (actionVal.Equals(Message.action_messages))
                                {
                                    // New chat messages refetch the list only when the payload
                                    // carries non-blank text.
                                    if (!String.IsNullOrWhiteSpace(obj.payload?.message))
                                    {
                                        await GetQuoteMessages();
                                    }
                                }
                                else if (actionVal.Equals(Message.action_user_typing))
                                {
                                }
                                else if (actionVal.Equals(Message.action_offer_accepted))
                                {
                                    await IsNewQuoteAvailable();
                                }
                                else if (actionVal.Equals("quote_updated"))
                                {
                                }
                                else if (actionVal.Equals("history_updated"))
                                {
                                }
                            }
                            else if (dataRaw.IndexOf(chatRoomControl, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                var vv = JsonConvert.DeserializeObject<List<string>>(dataRaw);
                                var obj = JsonConvert.DeserializeObject<QuoteUpdated>(vv[0]);

                                // A control message triggers the version check only when its
                                // action is "quote_updated" and its status "edited".
                                if (obj.action.Equals("quote_updated") && obj.status.Equals("edited"))
                                {
                                    await IsNewQuoteAvailable();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SetUpNegotiationChannel)), String.Format(ExMessages.GenericExceptionFormat, "update the norsalin negotiation channel"), false));
                        }
                    });
                });

                // Falls back to polling if the socket has still not connected once the timeout has
                // passed.
                MonitorNegotiationChannelConnectionAttempt();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SetUpNegotiationChannel)), String.Format(ExMessages.GenericExceptionFormat, "setup the norsalin negotiation channel"), false));
                ScheduleRecurringEvents();
            }
        }

        private void MonitorNegotiationChannelConnectionAttempt()
        {
            if (recurringEventsScheduled)
                return;

            Task.Run(async () =>
            {
                // Waits the 30 s timeout plus 5 s, then polls only if the socket is still down and
                // the page is visible.
                await Task.Delay((int)NEGOTIATION_CHANNEL_CONNECTION_TIMEOUT.TotalMilliseconds + 5000);

                if (!NegotiationSocketIsConnected && ViewIsVisible)
                    ScheduleRecurringEvents();
            });
        }

        private async Task DisconnectNegotiationChannel(bool dispose = false)
        {
            try
            {
                // Marking the disconnect as pending first stops the OnDisconnected handler from
                // starting polling for this intentional drop.
                if (negotiationSocket?.Connected ?? false)
                {
                    negotiationSocketDisconnectPending = true;
                    await negotiationSocket?.DisconnectAsync();
                }

                if (dispose)
                    negotiationSocket = null;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(DisconnectNegotiationChannel)), null, false));
            }
        }

        private async Task SendMessageToSocket(QuoteMessage message)
        {
            try
            {
                if (NegotiationSocketIsConnected)
                {
                    // Date and time use the device's current culture, and each is then serialised
                    // as a JSON string, so both values carry their own quote characters inside the
                    // payload.
                    var cDate = DateTime.Now.ToString("dd/MM/yyyy");
                    var cTime = DateTime.Now.ToString("T");

                    // Sent to the worksheet chat room for this company and opportunity, with the
                    // sender's "Last, First" name and user id.
                    Message mm = new Message
                    {
                        action = "messages",
                        room = $"enhancedmobileworksheet_chat_{ClientService.CurrentUser.CurrentCompanyId.ToString()}_{Opportunity.id.ToString()}",
                        payload = new Payload
                        {
                            action = "messages",
                            message = message.Message,
                            created = JsonConvert.SerializeObject(cDate),
                            time = JsonConvert.SerializeObject(cTime),
                            createdBy = new CreatedBy
                            {
                                name = $"{ClientService.CurrentUser.LastName}, {ClientService.CurrentUser.FirstName}",
                                userid = ClientService.CurrentUser.UserId
                            }
                        },
                        read = null
                    };

                    var payload = JsonConvert.SerializeObject(mm);

                    await negotiationSocket.EmitAsync("update", payload);
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SendMessageToSocket)), String.Format(ExMessages.GenericExceptionFormat, "send the quote")));
            }
        }

        private async Task SendQuoteUpdatedToSocket(QuoteData quoteData)
        {
            try
            {
                if (NegotiationSocketIsConnected)
                {

                    // Announces a saved quote on the company's control room with status "edited",
                    // the status the control-room handler checks for.
                    var msgQUpdated = new QuoteUpdated
                    {
                        action = "quote_updated",
                        room = $"quotenegotiation_control_{ClientService.CurrentUser.CurrentCompanyId.ToString()}",
                        context = "Quote Page - NorsaLin Showroom",
                        status = "edited",
                        message = "Quote Saved",
                        description = "",
                        company_id = ClientService.CurrentUser.CurrentCompanyId,
                        type = "QuoteNegotiation",
                        data = quoteData
                    };

                    var payload = JsonConvert.SerializeObject(msgQUpdated);

                    await negotiationSocket.EmitAsync("update", payload);
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SendQuoteUpdatedToSocket)), string.Format(ExMessages.GenericExceptionFormat, "update the quote")));
            }
        }

        private async Task IsNewQuoteAvailable()
        {
            try
            {
                if (!loadingQuote)
                {
                    // The latest version is queried only when no reload is pending and the
                    // opportunity is saved. Otherwise the last known version is reused.
                    if (Quote != null && !NewQuoteIsAvailable && Opportunity.id > 0)
                    {
                        LastQuoteVersion = await RalvaRio.Core.Queries.LatestQuoteVersionQuery.GetLatestQuoteVersionAsync(Opportunity.id, true);
                    }

                    if (LastQuoteVersion.HasValue)
                    {
                        NewQuoteIsAvailable = false;

                        // Example: latest version 4 against a current quote at version 3 that is
                        // not historical means a new quote is available. An unsaved quote (Id 0)
                        // counts any version of 1 or more as new. A historical view compares with
                        // the version number stored from QuoteLoadMessage.
                        if (LastQuoteVersion >= 1 && Quote.Id == 0)
                        {
                            NewQuoteIsAvailable = true;
                        }
                        else if (LastQuoteVersion > Quote.QuoteVersion && !Quote.IsHistorical)
                        {
                            NewQuoteIsAvailable = true;
                        }
                        else if (LastQuoteVersion > QuoteHistoryLastQuoteVersion && Quote.IsHistorical)
                        {
                            NewQuoteIsAvailable = true;
                        }

                        if (NewQuoteIsAvailable)
                        {
                            var combinedEvent = QuoteEventLoggingInfo.CreateAppCenterEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Quote.Id, (int)LastQuoteVersion, QuoteEventLoggingInfo.EventTypes.ExternalChanges);
                            Logger.LogEvent(combinedEvent);

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                try
                                {
                                    await ReloadOpportunity();

                                    // Payment type -1, the mismatch flag reset and typeChanged
                                    // make the reload re-derive the type and allow the
                                    // stock-mismatch prompt again. The fetch also asks for the
                                    // latest version and is marked as coming from the negotiation.
                                    Quote.PaymentType = -1;
                                    canShowSoughtVehicleMismatchAlert = true;
                                    var getQuoteTask = GetQuote(false, true, true, null, true);
                                    List<Type> pages = new List<Type>()
                                    {
                                        typeof(Pages.NorsaLinNewPage),
                                        typeof(Pages.ProtectionPlansQuestionsPage),
                                        typeof(Pages.ProtectionPlansProductsPage)
                                    };
                                    // The alert starts before the fetch is awaited, so the user
                                    // sees the notice while the new quote loads.
                                    DisplayAlert("Quote Update", "A New Quote Has Been Saved.", onOkClick: null, pages: pages);

                                    await Task.WhenAll(getQuoteTask);
                                    // Cleared only after the fetch, so checks made during the
                                    // reload do not query again.
                                    NewQuoteIsAvailable = false;
                                }
                                catch (Exception ex)
                                {
                                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(IsNewQuoteAvailable)), String.Format(ExMessages.GenericExceptionFormat, "load the updated quote")));
                                }
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(IsNewQuoteAvailable)), String.Format(ExMessages.GenericExceptionFormat, "check whether a new quote is available")));
            }
        }

        private void ScheduleRecurringEvents()
        {
            try
            {
                if (recurringEventsScheduled)
                    return;

                // Set before the task starts, so repeated calls, including those from the socket
                // handlers, never start a second loop.
                recurringEventsScheduled = true;

                // The loop and the Task.Run share the source's token, so Dispose's Cancel stops
                // it.
                Task.Run(() => EventsRunner(eventsRunnerCancelTokenSource.Token), eventsRunnerCancelTokenSource.Token);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(ScheduleRecurringEvents)), String.Format(ExMessages.GenericExceptionFormat, "schedule recurring events"), false));
            }
        }
        private CancellationTokenSource eventsRunnerCancelTokenSource = new CancellationTokenSource();

        private async Task EventsRunner(CancellationToken token)
        {
            try
            {
                // Waits 15 000 ms before each pass, so the first poll comes 15 s after scheduling.
                int pollTimeMilliseconds = 15 * 1000;

                while (!token.IsCancellationRequested)
                {
                    // wait prior to performing the work to avoid an initial call that may overlap with other fetch quote messaging calls.
                    await Task.Delay(pollTimeMilliseconds, token);

                    // If the chat channel is online, then the EventRunner is still alive, but should avoid making redundant Rest calls.
                    // To accomplish this, we bypass the code that makes the call
                    if (!NegotiationSocketIsConnected)
                    {
                        // When the socket is down, each pass runs on the main thread. It checks
                        // for a new quote version, fetches the negotiation if none is known yet,
                        // refreshes messages, and retries the socket if the page is visible.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await IsNewQuoteAvailable();
                            if (QuoteNegotiationId == null)
                            {
                                await GetQuoteNegotiation();
                            }
                            await GetQuoteMessages();

                            // If the user is back at the quote page it's pretty unlikely that chat messages came in since they left, but not impossible.
                            // Retry the socket here to make sure they're back online if needed.
                            if (ViewIsVisible && !NegotiationSocketIsConnected)
                                await SetUpNegotiationChannel();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancellation ends the delay with TaskCanceledException, which is the normal way
                // out and is not logged.
                if (!(ex is TaskCanceledException))
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(EventsRunner)), String.Format(ExMessages.GenericExceptionFormat, "run scheduled events"), false));
                }
            }
        }

        #endregion

        #region Darwin workflow methods

        /// <summary>
        /// This method uses SSO to launch Darwin Dashboard in Chrome to fetch protection plans.
        /// </summary>
        private async Task<bool> LaunchDarwin()
        {
            try
            {
                // Asks the server for a single sign-on dashboard URL for the opportunity. Only a
                // successful status with a non-empty URL opens the browser and returns true. Every
                // other outcome is logged and returns false.
                var quoteViewUrlResult = await darwinEndpoint.GetDashboard<DefaultResponse<QuoteViewUrl>>(Opportunity.id);
                if (quoteViewUrlResult.Success)
                {
                    var quoteViewUrl = quoteViewUrlResult.Result;
                    if (quoteViewUrl.Status == QuoteViewUrlStatus.Success && !String.IsNullOrEmpty(quoteViewUrl.Url))
                    {
                        var webViewArgs = new WebViewPageModel.InitArgs();
                        webViewArgs.Url = quoteViewUrl.Url;
                        webViewArgs.PageTitle = "DARWIN Protection Plans";
                        webViewArgs.PageType = WebViewPageModel.WebPageTypes.Website;
                        webViewArgs.LoadingIndicatorType = WebViewPageModel.LoadingIndicatorTypes.Off;

                        //Setting this to true before attempting the launch of Darwin so the app will refresh on resume.
                        reloadOnResume = true;

                        // The resume flag is already set, so returning to the app reloads the
                        // quote with any plans added in the browser.
                        await Launcher.OpenAsync(new Uri(quoteViewUrl.Url));

                        // We will not see any status from Darwin immediately after Launch.
                        return true;
                    }

                    var darwinEx = new Exception(quoteViewUrl.Message);
                    LogException(new ExceptionLoggingInfo(darwinEx, Logger.CallerFullName(GetType(), nameof(LaunchDarwin)), ExMessages.DarwinDataServiceException));
                }
                else
                {
                    var requestEx = new Exception("The Darwin SSO Request failed.");
                    LogException(new ExceptionLoggingInfo(requestEx, Logger.CallerFullName(GetType(), nameof(LaunchDarwin)), ExMessages.DarwinDataServiceException));
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(LaunchDarwin)), ExMessages.DarwinDataServiceException));
            }
            return false;
        }

        #endregion Darwin workflow methods

        #region Credit Integration Launch Methods
        public async Task GetCreditIntegrationPartners()
        {
            // The link shows only when partners are set up and the five-liner is available. A null
            // result hides it. The customer's opportunity id and id are cast to int for the query.
            var result = await CreditIntegrationPartnersQuery.GetCreditIntegrationPartnersAsync((int)Customer.OpportunityId, (int)Customer.Id, true);
            CreditPartners = result;

            if (CreditPartners == null || CreditPartners.NotSetup)
            {
                CreditScoreLinkVisible = false;
            }
            else if (CreditPartners != null && CreditPartners.FiveLinerUnavailable)
            {
                CreditScoreLinkVisible = false;
            }
            else
            {
                CreditScoreLinkVisible = true;
            }                
        }
        #endregion Credit Integration Launch Methods

        private async Task GetApplicationSettings()
        {
            // Reads setting HIDE_BOOK_VALUE_SETTING. Example: a value of "true" hides the
            // estimated book value and "false" shows it. A value that does not convert to a
            // boolean is logged and hides it. A null response changes nothing.
            var response = await applicationSettingEndpoint.GetAsync(HIDE_BOOK_VALUE_SETTING, false);
            if (response != null)
            {
                try
                {
                    EstBookValueVisible = Convert.ToBoolean(response.Result.Value) ? false : true;
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetApplicationSettings)), Util.Helpers.Constants.Logging.ExceptionMessages.ApplicationSettingsException));
                    EstBookValueVisible = false;
                }
            }
        }

        /// <summary>
        /// Permissions - Hide Adjust Prices, Hide Discounts
        /// </summary>
        private void SetUpPerms()
        {
            // The price field uses the new-vehicle or used-vehicle hide permission, depending on
            // the sought vehicle, and always requires save permission. IsNewVehicle must have a
            // value.
            if (!NoSoughtVehicle)
            {
                if (Opportunity.SoughtVehicle.IsNewVehicle.Value)
                {
                    PriceFieldEditable = !PermissionService.HavePermissionImpersonatedUser(RalvaRio.Util.ServiceInterfaces.Permissions.PRIRORIOHideAdjustPricesNewPermission) && HasSaveQuotePermission;
                }
                else
                {
                    PriceFieldEditable = !PermissionService.HavePermissionImpersonatedUser(RalvaRio.Util.ServiceInterfaces.Permissions.PRIRORIOHideAdjustPricesUsedPermission) && HasSaveQuotePermission;
                }
                RaisePropertyChanged("PriceFieldEditable");
            }
        }
    }
}
