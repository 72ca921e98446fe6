/*
 * Drives an equity options screen for a service customer by loading payment types, lenders, tiers,
 * worksheets and default options, then posting a quote request whose reply fills the payment
 * table, tax text and the quoted vehicle. InitializeData runs the loads in a fixed order because
 * each step reads what the one before it selected. Later changes to bank, tier or payment type,
 * and the Recalculate command, post the same quote request again. The isUpdating flag, the
 * isVisible flag and IsLoadingData gate ValidateData so these re-quotes do not nest. From the
 * loaded quote the user can open a rendered worksheet page or a window sticker popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.LiteQuote;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using static RalvaRio.Util.Helpers.UtilsHelper;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class ServiceEquityOptionsPageModel : DataAwarePageModel
    {
        #region Fields

        /// <summary>
        /// Posts the quote request and gets the worksheet back as a string, which ViewWorksheet
        /// checks and decodes into HTML.
        /// </summary>
        private IEndpointService<string> serviceEquityWorksheetEndpoint;
        private IEndpointService<CompanyWorksheet> companyWorksheetsEndpoint;
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        /// <summary>
        /// Shared endpoint for lender lists, payment types and the quote post itself; the query's
        /// Method picks which call is made.
        /// </summary>
        private IEndpointService<LiteQuote> liteQuoteEndpoint;
        private IEndpointService<Vehicle> vehicleEndpoint;
        private IEndpointService<InventoryItem> inventoryItemEndpoint;

        private ServiceEquityEntry serviceEquityEntry;
        /// <summary>
        /// True while GetPaymentOptions runs. The selection setters check it, so that GetBanks
        /// reassigning SelectedBank mid-request does not start a second, nested quote request.
        /// </summary>
        private bool isUpdating;
        /// <summary>
        /// Set by the appearing and disappearing handlers. ValidateData treats a hidden page as
        /// invalid and shows no alert.
        /// </summary>
        private bool isVisible;

        private EquityOptions options = new EquityOptions();
        private SoughtVehicle quoteVehicle;

        private List<Lender> banks = new List<Lender>();
        private Lender selectedBank;

        private string tax;

        private List<PaymentType> paymentTypes = new List<PaymentType>();
        private PaymentType selectedPaymentType;

        private List<Tier> tiers = new List<Tier>();
        private Tier selectedTier;

        private List<CompanyWorksheet> worksheetList = new List<CompanyWorksheet>();
        /// <summary>
        /// Starts as an empty instance so ViewWorksheet can read FileName before GetWorksheets has
        /// replaced it; GetWorksheets may set it to null when the list is empty.
        /// </summary>
        private CompanyWorksheet selectedWorksheet = new CompanyWorksheet();

        private List<Payment> paymentOptions = new List<Payment>();

        private ExtendedCommand viewWorksheetCommand;
        private ExtendedCommand<Payment> termSelectedCommand;
        private ExtendedCommand recalculateCommand;
        private ExtendedCommand windowStickerCommand;

        #endregion

        #region Properties

        public SoughtVehicle QuoteVehicle
        {
            get => quoteVehicle;
            set
            {
                // HasWindowSticker is not raised here, because the URL is filled in later;
                // GetWindowSticker raises it in its finally block.
                quoteVehicle = value;
                RaisePropertyChanged();
                RaisePropertyChanged(() => HasQuoteVehicle);
            }
        }

        public bool HasQuoteVehicle => QuoteVehicle != null;
        public bool HasWindowSticker => QuoteVehicle?.HasWindowSticker ?? false;

        public EquityOptions Options
        {
            get => options;
            set
            {
                options = value;
                RaisePropertyChanged();
            }
        }

        public List<Lender> Banks
        {
            get => banks;
            set
            {
                banks = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A user change re-quotes with rates cleared but keeps the bank list. ValidateData(false,
        /// true, true) needs a bank and a selected payment option but ignores invalid rates,
        /// because those rates are about to be discarded.
        /// </summary>
        public Lender SelectedBank
        {
            get => selectedBank;
            set
            {
                selectedBank = value;
                RaisePropertyChanged();

                // The re-quote Task is not awaited, so the setter returns before the payment table
                // is replaced.
                if (!isUpdating && ValidateData(false, true, true))
                {
                    GetPaymentOptions(false, true);
                }
            }
        }

        public string Tax
        {
            get => tax;
            set
            {
                tax = value;
                RaisePropertyChanged();
            }
        }

        public List<PaymentType> PaymentTypes
        {
            get => paymentTypes;
            set
            {
                paymentTypes = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A payment type change passes paymentTypeChanged = true, so a missing bank or unselected
        /// option does not block it. The bank list is then reloaded for the new type.
        /// </summary>
        public PaymentType SelectedPaymentType
        {
            get => selectedPaymentType;
            set
            {
                selectedPaymentType = value;
                RaisePropertyChanged();

                if (!isUpdating && ValidateData(true, true, true))
                {
                    // Clears the old selection so the request sends SelectedColumn = -1 rather
                    // than a column from the previous payment type's table.
                    PaymentOptions.ForEach(po => po.Selected = false);
                    // refreshBanks = true also forces clearRates inside GetPaymentOptions, so the
                    // old type's rates are never posted.
                    GetPaymentOptions(true, true);
                }
            }
        }

        public List<Tier> Tiers
        {
            get => tiers;
            set
            {
                tiers = value;
                RaisePropertyChanged();
            }
        }

        public Tier SelectedTier
        {
            get => selectedTier;
            set
            {
                selectedTier = value;
                RaisePropertyChanged();

                // Same rules as the bank setter: a tier change keeps the bank list but drops the
                // per-column rates.
                if (!isUpdating && ValidateData(false, true, true))
                {
                    GetPaymentOptions(false, true);
                }
            }
        }

        public List<CompanyWorksheet> WorksheetList
        {
            get => worksheetList;
            set
            {
                worksheetList = value;
                RaisePropertyChanged();
            }
        }

        public CompanyWorksheet SelectedWorksheet
        {
            get => selectedWorksheet;
            set
            {
                selectedWorksheet = value;
                RaisePropertyChanged();
            }
        }

        public List<Payment> PaymentOptions
        {
            get => paymentOptions;
            set
            {
                paymentOptions = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// True when the option fields or any payment row have been edited since the last
        /// ResetChangeTracking. It drives RecalculateCanExecute and decides whether ViewWorksheet
        /// must re-quote first.
        /// </summary>
        private bool hasChanges => Options.IsDirty || PaymentOptions.Any(p => p.IsDirty);

        #endregion

        #region Commands

        public ExtendedCommand ViewWorksheetCommand
        {
            get => viewWorksheetCommand;
            set
            {
                viewWorksheetCommand = value;
                RaisePropertyChanged();
            }
        }

        public ExtendedCommand<Payment> TermSelectedCommand
        {
            get => termSelectedCommand;
            set
            {
                termSelectedCommand = value;
                RaisePropertyChanged();
            }
        }

        public ExtendedCommand RecalculateCommand
        {
            get => recalculateCommand;
            set
            {
                recalculateCommand = value;
                RaisePropertyChanged();
            }
        }

        public ExtendedCommand WindowStickerCommand
        {
            get => windowStickerCommand;
            set
            {
                windowStickerCommand = value;
                // Raised with an explicit expression, unlike the other command setters; the effect
                // is the same property name.
                RaisePropertyChanged(() => WindowStickerCommand);
            }
        }

        #endregion

        #region \"Structs\"

        /// <summary>
        /// Carries the entry whose CustomerId and CustomerFullname the quote, worksheet and
        /// customer lookups all read.
        /// </summary>
        public class InitArgs
        {
            public ServiceEquityEntry ServiceEquityEntry { get; set; }
        }

        #endregion

        #region Constructors

        public ServiceEquityOptionsPageModel()
        {
            serviceEquityWorksheetEndpoint = ClientService.AppEndpoint<string>("EquityWorksheetByCustomer");
            companyWorksheetsEndpoint = ClientService.AppEndpoint<CompanyWorksheet>("CompanyWorksheets");
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            liteQuoteEndpoint = ClientService.AppEndpoint<LiteQuote>("LiteQuote");
            vehicleEndpoint = ClientService.AppEndpoint<Vehicle>("Vehicles");
            inventoryItemEndpoint = ClientService.AppEndpoint<InventoryItem>("InventoryItem");

            ViewWorksheetCommand = new ExtendedCommand(ViewWorksheet);
            TermSelectedCommand = new ExtendedCommand<Payment>(TermSelected);
            // Enabled only while hasChanges is true. ResetChangeTracking and the Changed message
            // both call ChangeCanExecute to re-evaluate it.
            RecalculateCommand = new ExtendedCommand(Recalculate, RecalculateCanExecute);
            WindowStickerCommand = new ExtendedCommand(ViewWindowSticker);
        }

        #endregion

        #region Overrides

        public override async Task<bool> InitializeData(object initData)
        {
            // Any other argument type, including null, alerts, pops the page and reports failure
            // without loading anything.
            if (!(initData is InitArgs initArgs))
            {
                DisplayAlert("Equity", "Page initialization failed.", AlertButtons.Ok);
                //Close the page without validation checking
                await NavigationService.PopPage();
                return false;
            }

            serviceEquityEntry = initArgs.ServiceEquityEntry;

            // Must run first, because GetBanks reads SelectedPaymentType.PaymentTypeId; if no type
            // was selected, that read throws and GetBanks only logs it.
            await GetPaymentTypes();
            // Passes true so IsLoadingData is true while SelectedBank is set. ValidateData then
            // fails quietly and the setter starts no re-quote.
            await GetBanks(true);
            await GetTiers();
            await GetWorksheets();
            // Depends on GetTiers having filled Tiers, since it takes Tiers.First() as the default
            // tier.
            await GetOptions();

            // First quote uses the current rates (none yet) and does not reload banks, because
            // GetBanks has just run.
            await GetPaymentOptions(false, false, true);

            return true;
        }

        #region Dispose

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed && disposing)
            {
                // ListHelper.Dispose is applied to each payment row before the list is dropped;
                // the property setter then raises a change for the null list.
                if (PaymentOptions != null)
                {
                    ListHelper.Dispose(PaymentOptions);
                }
                PaymentOptions = null;

                serviceEquityWorksheetEndpoint?.Dispose();
                serviceEquityWorksheetEndpoint = null;

                companyWorksheetsEndpoint?.Dispose();
                companyWorksheetsEndpoint = null;

                customerEndpoint?.Dispose();
                customerEndpoint = null;

                liteQuoteEndpoint?.Dispose();
                liteQuoteEndpoint = null;

                vehicleEndpoint?.Dispose();
                vehicleEndpoint = null;

                inventoryItemEndpoint?.Dispose();
                inventoryItemEndpoint = null;

                ViewWorksheetCommand = null;
                TermSelectedCommand = null;
                RecalculateCommand = null;
                WindowStickerCommand = null;
            }

            // Base disposal runs last, after the endpoints and commands have been released,
            // whether or not disposing is true.
            base.Dispose(disposing);
        }

        #endregion

        #region Messaging Center Subscriptions

        protected override void Subscribe()
        {
            base.Subscribe();

            // Options and rates post Changed when they are edited. The
            // command only re-reads hasChanges here.
            MessagingCenter.Subscribe<EquityOptionsMessage>
            (
                this, EquityOptionsMessage.StaticMessageName,
                (result) =>
                {
                    // Other message types are ignored; only edits can change whether Recalculate
                    // is enabled.
                    if (result.MessageType == EquityOptionsMessage.MessageTypes.Changed)
                    {
                        RecalculateCommand.ChangeCanExecute();
                    }
                }
            );
        }

        protected override void Unsubscribe()
        {
            base.Unsubscribe();

            // Pairs with Subscribe so the handler, which captures this page model, stops receiving
            // messages.
            MessagingCenter.Unsubscribe<EquityOptionsMessage>(this, EquityOptionsMessage.StaticMessageName);
        }

        #endregion

        #region Page Event Handlers

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            // Set before the base handler runs, so any validation triggered during appearing
            // already sees the page as visible.
            isVisible = true;

            base.ViewIsAppearing(sender, e);
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            isVisible = false;

            base.ViewIsDisappearing(sender, e);
        }

        #endregion

        #endregion

        #region Service Methods

        /// <summary>
        /// A null vehicleId skips the fetch and clears QuoteVehicle. A failed fetch also leaves
        /// QuoteVehicle null, because the finally block always assigns the local result.
        /// </summary>
        private async Task GetQuoteVehicle(int? vehicleId)
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the estimated quote vehicle");

            SoughtVehicle soughtVehicle = null;

            try
            {
                if (vehicleId.HasValue)
                {
                    IsLoadingData = true;

                    var response = await vehicleEndpoint.GetAsync(vehicleId);

                    if (response?.Success != true || response.Result == null)
                    {
                        throw new Exception("There was an unknown exception while trying to get the estimated quote vehicle.");
                    }

                    //InitArgs may not contain child company id, set it if it's missing
                    var vehicle = response.Result;
                    // Falls back to the signed-in user's current child company when the server
                    // vehicle has none.
                    vehicle.ChildCompanyId = vehicle.ChildCompanyId ?? ClientService.CurrentUser.CurrentChildCompanyId;
                    soughtVehicle = vehicle.ConvertToSoughtVehicle();
                }
            }
            catch (Exception ex)
            {
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetQuoteVehicle)), friendlyErrorMessage
                    )
                );
            }
            finally
            {
                QuoteVehicle = soughtVehicle;

                // Runs after QuoteVehicle is assigned so it can read the new VIN. When the vehicle
                // is null it returns at once but still raises HasWindowSticker.
                await GetWindowSticker();

                // Clears the loading flag even when this was called from GetPaymentOptions, which
                // had set it.
                IsLoadingData = false;
            }
        }

        private async Task GetBanks(bool showLoadingIndicator = false)
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the bank list");

            try
            {
                // Only shows the indicator when asked. GetPaymentOptions passes its own flag
                // through, and InitializeData passes true.
                IsLoadingData = showLoadingIndicator;

                var liteQuoteQuery = new LiteQuoteQuery
                {
                    Method = LiteQuoteQuery.Methods.GetLenders,
                    PaymentTypeId = SelectedPaymentType.PaymentTypeId
                };

                var response = await liteQuoteEndpoint.GetAsync<Lender>(liteQuoteQuery, false, null, false, false);

                if (response?.Success != true || response.Results == null)
                {
                    throw new Exception("There was an unknown server-side exception while trying to retrieve the bank list.");
                }

                // Replaces the whole list, so any earlier selection object is no longer in Banks;
                // GetPaymentOptions reselects by LenderId for that reason.
                Banks = response.Results.ToList();

                // Always resets the selection to the first lender, or null for an empty list,
                // which triggers the alert below.
                SelectedBank = Banks.FirstOrDefault();

                if (SelectedBank == null)
                {
                    DisplayAlert
                    (
                        "Service Equity Options",
                        "There were no banks found supporting the current payment type.",
                        AlertButtons.Ok
                    );
                }
            }
            catch (Exception ex)
            {
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetBanks)),
                        friendlyErrorMessage
                    )
                );
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Builds a fixed list of four tiers, ids 1 to 4, with no server call, and returns an
        /// already completed task so callers can await it like the other loaders.
        /// </summary>
        private Task GetTiers()
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the tier list");

            try
            {
                IsLoadingData = true;

                var items = new List<Tier>();
                items.Add(new Tier { Id = 1, Name = "Tier 1" });
                items.Add(new Tier { Id = 2, Name = "Tier 2" });
                items.Add(new Tier { Id = 3, Name = "Tier 3" });
                items.Add(new Tier { Id = 4, Name = "Tier 4" });

                Tiers = items;
            }
            catch (Exception ex)
            {
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetTiers)),
                        friendlyErrorMessage
                    )
                );
            }
            finally
            {
                IsLoadingData = false;
            }

            return Task.FromResult(true);
        }

        private async Task GetWorksheets()
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the equity worksheet list");

            try
            {
                IsLoadingData = true;

                // Asks only for worksheets in the GoldDigger2 category.
                var query = new CompanyWorksheetsQuery
                {
                    Category = CompanyWorksheet.CategoryTypes.GoldDigger2
                };

                var response = await companyWorksheetsEndpoint.GetAsync(query, false, null, false, false);

                if (response?.Success != true || response.Results == null)
                {
                    throw new Exception("There was an unknown server-side exception while trying to retrieve the equity worksheet list.");
                }

                WorksheetList = response.Results.ToList();

                //Pick the worksheet flagged as the service equity version
                SelectedWorksheet = WorksheetList.FirstOrDefault(w => w.IsServiceEquity) ?? WorksheetList.FirstOrDefault();
            }
            catch (Exception ex)
            {
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetWorksheets)),
                        friendlyErrorMessage
                    )
                );
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        private async Task GetPaymentTypes()
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the payment types");

            try
            {
                IsLoadingData = true;

                var liteQuoteQuery = new LiteQuoteQuery
                {
                    Method = LiteQuoteQuery.Methods.GetPaymentTypes
                };

                var response = await liteQuoteEndpoint.GetAsync<PaymentType>(liteQuoteQuery, false, null, false, false);

                if (response?.Success != true || response.Results == null)
                {
                    throw new Exception("There was an unknown server-side exception while trying to retrieve the payment types.");
                }

                PaymentTypes = response.Results.ToList();

                // Selection order is: the type the server flags as default, then the type with id
                // 713, then the first type. An empty list leaves the selection null.
                var paymentType = PaymentTypes.FirstOrDefault(pt => pt.isDefault);

                if (paymentType == null)
                {
                    paymentType = PaymentTypes.FirstOrDefault(pt => pt.PaymentTypeId == 713) ?? PaymentTypes.FirstOrDefault();
                }

                // Assigned while IsLoadingData is true, so the setter's validation fails and no
                // quote is requested yet.
                SelectedPaymentType = paymentType;
            }
            catch (Exception ex)
            {
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetPaymentTypes)),
                        friendlyErrorMessage
                    )
                );
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Synchronous despite returning a Task. If Tiers is empty, First throws and only a log
        /// entry results.
        /// </summary>
        private Task GetOptions()
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the default options");

            try
            {
                IsLoadingData = true;

                //Set equity calculator defaults
                SelectedTier = Tiers.First();
                // A fresh instance has no edits, so hasChanges does not count these defaults as
                // changes.
                Options = new EquityOptions();
            }
            catch (Exception ex)
            {
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetOptions)),
                        friendlyErrorMessage
                    )
                );
            }
            finally
            {
                IsLoadingData = false;
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Posts the current bank, type, tier, options, selected column and (unless cleared) the
        /// per-column rates to get a quote, then replaces the payment table and resets change
        /// tracking. Returns true only when the new table was applied. When the server reports a
        /// friendly exception, the user sees an alert and the page is popped.
        /// </summary>
        private async Task<bool> GetPaymentOptions(bool refreshBanks = false, bool clearRates = false, bool showLoadingIndicator = false)
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the payment options");

            //Refresh banks will always reset rates
            clearRates |= refreshBanks;

            bool success = false;
            bool popPage = false;

            try
            {
                // Set before GetBanks runs, so the SelectedBank assignments inside it and below do
                // not re-enter this method.
                isUpdating = true;

                if (refreshBanks)
                {
                    var currentLenderId = SelectedBank?.LenderId;

                    //Reload the banks list
                    await GetBanks(showLoadingIndicator);

                    //Attempt to reselect the previously selected bank
                    if (currentLenderId.HasValue)
                    {
                        // Matches by id, because the reloaded list holds new objects. If that
                        // lender no longer supports the type, the first lender chosen by GetBanks
                        // stays selected.
                        var bank = Banks.FirstOrDefault(b => b.LenderId == currentLenderId.Value);

                        if (bank != null)
                        {
                            SelectedBank = bank;
                        }
                    }
                }

                IsLoadingData = showLoadingIndicator;

                LiteQuoteQuery query = new LiteQuoteQuery
                {
                    Method = LiteQuoteQuery.Methods.Get,
                    CustomerId = serviceEquityEntry.CustomerId
                };

                // Index of the chosen column, or -1 when no row is selected. Example: rows with
                // Column 0, 1 and 2 where only the second is selected give 1.
                var selectedColumn = PaymentOptions.FirstOrDefault(po => po.Selected)?.Column ?? -1;
                // Cleared rates send an empty list. Otherwise the edited rates are read from the
                // current rows via MapRates.
                var paymentRates = clearRates ? new List<PaymentColumnRate>() : LiteQuoteRequest.MapRates(PaymentOptions);

                LiteQuoteRequest postData = new LiteQuoteRequest
                {
                    LenderId = SelectedBank.LenderId,
                    DownPayment = Options.DownPayment,
                    Rebate = Options.Rebate,
                    Discount = Options.Discount,
                    PaymentTypeId = SelectedPaymentType.PaymentTypeId,
                    Tier = SelectedTier.Id,
                    SelectedColumn = selectedColumn,
                    PaymentRates = paymentRates
                };

                //This method filters out payment options based on contextual business rules
                var response = await liteQuoteEndpoint.PostAsync<LiteQuote, LiteQuoteRequest>
                (
                    postData, false, null, false,
                    query
                );

                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown server-side exception while trying to retrieve the payment options.");
                }

                var quote = response.Result;

                if (!string.IsNullOrWhiteSpace(quote.FriendlyException))
                {
                    // Prefixes the customer's name so the alert shown by the catch block says
                    // which customer the quote failed for.
                    friendlyErrorMessage = serviceEquityEntry.CustomerFullname + ": " + quote.FriendlyException;
                    // Marks the page to close in the finally block once the alert has been logged.
                    popPage = true;
                    throw new Exception(friendlyErrorMessage);
                }

                //Update equity vehicle image
                var existingId = quote.NextVehicle?.VehicleId;
                var updatedId = QuoteVehicle?.Id;
                // Refetches the vehicle only when the quoted vehicle id differs from the shown
                // one. Example: quote id 42 with no vehicle shown fetches 42; both null skips the
                // fetch. A quote with no vehicle while one is shown fetches null, which clears it.
                if (existingId != updatedId)
                {
                    await GetQuoteVehicle(existingId);
                }

                Tax = quote.TaxDisplay;
                // Each row is initialized with the current payment type before it is bound.
                quote.Payments.ForEach(po => po.Initialize(SelectedPaymentType));
                PaymentOptions = quote.Payments;

                // The new rows and options become the clean baseline, so Recalculate turns off
                // until the next edit.
                ResetChangeTracking();

                success = true;
            }
            catch (Exception ex)
            {
                // Unlike most loaders here, the user sees an alert with the friendly message,
                // whether that is the generic text or the customer-prefixed server text.
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetPaymentOptions)),
                        new AlertMessage("Service Equity Worksheets", friendlyErrorMessage, AlertButtons.Ok)
                    )
                );
            }
            finally
            {
                IsLoadingData = false;
                // Cleared only after all work is done, so setter changes made during the request
                // never start another one.
                isUpdating = false;

                if (popPage)
                {
                    // Popped after the alert is queued, so the page closes even though the failure
                    // was reported.
                    await NavigationService.PopPage();
                }
            }

            return success;
        }

        /// <summary>
        /// Sends the same quote data to the worksheet endpoint for the selected worksheet file. It
        /// checks the reply for errors, loads the customer, and opens the worksheet page with the
        /// decoded HTML. It runs as async void from a command, so every failure must be caught
        /// here.
        /// </summary>
        private async void ViewWorksheet()
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the worksheet");
            try
            {
                // Strict check: needs a bank, a selected payment option and valid rates, and shows
                // an alert listing what is missing.
                if (!ValidateData(false, false, true))
                {
                    return;
                }

                //Update the lite quote with the latest options if changed
                if (hasChanges)
                {
                    // Re-quotes with the edited rates kept, so the worksheet matches the table; a
                    // failed re-quote has already alerted, so it just stops.
                    if (!await GetPaymentOptions(false, false, true))
                    {
                        return;
                    }
                }

                IsLoadingData = true;

                var worksheetQuery = new ServiceEquityWorksheetQuery
                {
                    PersonId = serviceEquityEntry.CustomerId,
                    WorksheetName = SelectedWorksheet.FileName
                };

                var selectedColumn = PaymentOptions.FirstOrDefault(po => po.Selected)?.Column ?? -1;

                LiteQuoteRequest postData = new LiteQuoteRequest
                {
                    //General
                    LenderId = SelectedBank.LenderId,
                    PaymentTypeId = SelectedPaymentType.PaymentTypeId,
                    Tier = SelectedTier.Id,
                    DownPayment = Options.DownPayment,
                    Rebate = Options.Rebate,
                    Discount = Options.Discount,
                    SelectedColumn = selectedColumn,
                    PaymentRates = LiteQuoteRequest.MapRates(PaymentOptions)
                };

                var response = await serviceEquityWorksheetEndpoint.PostAsync<ServiceEquityWorksheetResponse, LiteQuoteRequest>
                (
                    postData, false, null, false,
                    worksheetQuery
                );

                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown server-side exception while trying to retrieve the service equity worksheet.");
                }

                var worksheetResult = response.Result;

                if (string.IsNullOrWhiteSpace(worksheetResult.Worksheet))
                {
                    // With no worksheet text, the alert uses the server's friendly message or a
                    // not-found text, while the logged exception prefers the server's technical
                    // error message.
                    friendlyErrorMessage = StringUtility.IsNullOrWhiteSpaceCoalescing
                    (
                        worksheetResult.FriendlyExceptionMessage,
                        "The worksheet data was not found."
                    );

                    throw new Exception
                    (
                        StringUtility.IsNullOrWhiteSpaceCoalescing
                        (
                            worksheetResult.ErrorMessage,
                            friendlyErrorMessage
                        )
                    );
                }

                // A worksheet that arrived alongside any error text is still treated as a failure,
                // using the same message priority as above.
                if (!string.IsNullOrWhiteSpace(worksheetResult.ErrorMessage) || !string.IsNullOrWhiteSpace(worksheetResult.FriendlyExceptionMessage))
                {
                    friendlyErrorMessage = StringUtility.IsNullOrWhiteSpaceCoalescing
                    (
                        worksheetResult.FriendlyExceptionMessage,
                        friendlyErrorMessage
                    );

                    throw new Exception
                    (
                        StringUtility.IsNullOrWhiteSpaceCoalescing
                        (
                            worksheetResult.ErrorMessage,
                            friendlyErrorMessage
                        )
                    );
                }

                // The worksheet page needs the full customer record, not just the id held by the
                // entry.
                var customerResponse = await customerEndpoint.GetAsync(serviceEquityEntry.CustomerId);

                if (customerResponse?.Success != true || customerResponse.Result == null)
                {
                    throw new Exception("An unknown server-side exception while trying to get the customer data.");
                }

                var initArgs = new QuoteWorksheetPageModel.InitArgs
                {
                    Customer = customerResponse.Result,
                    WorksheetCategory = CompanyWorksheet.CategoryTypes.None,
                    ContextType = QuoteWorksheetPageModel.ContextTypes.ServiceEquity,
                    Worksheet = new CompanyWorksheet
                    {
                        Name = "Service Equity",
                        FileName = SelectedWorksheet.FileName,
                        Html = StringUtility.JavascriptStringDecodeHtml(worksheetResult.Worksheet, true)
                    }
                };

                // The decoded HTML is passed along with the selected file name under a fixed
                // display name, in the service equity context.
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<QuoteWorksheetPageModel, QuoteWorksheetPageModel.InitArgs>(initArgs, true));
            }
            catch (Exception ex)
            {
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(ViewWorksheet)),
                        new AlertMessage("Service Equity Worksheets", friendlyErrorMessage, AlertButtons.Ok)
                    )
                );
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        private async void ViewWindowSticker()
        {
            // Android gets the sticker through the app server's GetPDF helper URL built from the
            // default base URL; other platforms load the sticker URL directly.
            string url = QuoteVehicle.WindowStickerUrl;

            if (CrossDeviceInfo.Current.Platform == Platform.Android)
            {
                HelperQuery pdfQuery = new HelperQuery
                {
                    Method = HelperQuery.Methods.GetPDF,
                    PDFUrl = url
                };

                url = ServiceHelper.ClientService.DefaultBaseUrl + pdfQuery.BuildUrl();
            }

            WebViewPopupPage popupPage = new WebViewPopupPage
            {
                Title = "Window Sticker",
                BindingContext = new WebViewPopupPageModel()
            };

            ((WebViewPopupPageModel)popupPage.BindingContext).Init(new WebViewPopupPageModel.InitArgs
            {
                Url = url,
                TitleBarText = "Window Sticker",
                IsPdfViewer = true,
                ZoomEnabled = true,
                ShowLoadingIndicator = true
            });

            await ServiceHelper.NavigationService.PushPopUpPage(popupPage);
        }

        /// <summary>
        /// Looks up the sticker URL for the quoted vehicle's VIN and stores it on QuoteVehicle. A
        /// reply without a result leaves any earlier URL in place.
        /// </summary>
        private async Task GetWindowSticker()
        {
            string friendlyErrorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve the window sticker url.");

            try
            {
                // No vehicle or no VIN ends the lookup early; the finally block still raises
                // HasWindowSticker.
                if (string.IsNullOrEmpty(QuoteVehicle?.Vin))
                {
                    return;
                }

                var query = new InventoryItemQuery
                {
                    VIN = QuoteVehicle.Vin,
                    ItemType = InventoryItem.ItemTypes.WindowStickerUrl
                };

                var response = await inventoryItemEndpoint.GetAsync(query, false, null, false, false);

                if (response?.Success != true)
                {
                    throw new Exception("There was an unknown server-side exception while trying to retrieve the window sticker url.");
                }

                if (response.Result != null)
                {
                    QuoteVehicle.WindowStickerUrl = response.Result.Value;
                }
            }
            catch (Exception ex)
            {
                // Logged with an extra false flag, unlike the other loaders' calls.
                LogException
                (
                    new ExceptionLoggingInfo
                    (
                        ex,
                        Logger.CallerFullName(GetType(), nameof(GetWindowSticker)),
                        friendlyErrorMessage,
                        false
                    )
                );
            }
            finally
            {
                RaisePropertyChanged(() => HasWindowSticker);
            }
        }

        /// <summary>
        /// Keeps a single selection: every row is cleared, then the tapped row is marked. The
        /// selection is not tracked as a change, so Recalculate is not enabled by it.
        /// </summary>
        private void TermSelected(Payment selectedOption)
        {
            foreach (var option in PaymentOptions)
            {
                option.Selected = false;
            }

            selectedOption.Selected = true;
        }

        private async void Recalculate()
        {
            // Skips while a quote request is already running, so a second tap cannot post an
            // overlapping request.
            if (isUpdating || !ValidateData(false, false, true))
            {
                return;
            }

            // Keeps the edited rates and current bank list; a successful reply resets change
            // tracking and disables the command again.
            await GetPaymentOptions(false, false, true);
        }

        private bool RecalculateCanExecute()
        {
            return hasChanges;
        }

        /// <summary>
        /// Clears dirty flags on the options and every payment row, then asks the command to
        /// re-read hasChanges.
        /// </summary>
        private void ResetChangeTracking()
        {
            Options.Reset();
            foreach (var po in PaymentOptions)
            {
                po.Reset();
            }

            RecalculateCommand.ChangeCanExecute();
        }

        /// <summary>
        /// Collects every failed field into one message instead of stopping at the first. Example:
        /// with no bank and no tier, the alert lists both the Bank and Tier lines.
        /// paymentTypeChanged skips the bank and selected-option checks, and ignoreRates skips the
        /// rate check.
        /// </summary>
        private bool ValidateData(bool paymentTypeChanged = false, bool ignoreRates = false, bool showAlert = true)
        {
            bool isValid = true;
            string message = "Please complete or fix the following fields.\n\n";

            // A busy or hidden page always fails validation and never alerts, which is how setter
            // assignments made during loading are kept from re-quoting.
            if (IsLoadingData || !isVisible)
            {
                showAlert = false;
                isValid = false;
            }

            if (SelectedBank == null && !paymentTypeChanged)
            {
                message += " -Bank (invalid)\n";
                isValid = false;
            }

            // Null amounts are allowed; only negative values fail, so zero passes.
            if (Options.DownPayment != null && Options.DownPayment < 0)
            {
                message += " -Down Payment (invalid)\n";
                isValid = false;
            }

            if (Options.Rebate != null && Options.Rebate < 0)
            {
                message += " -Rebate (invalid)\n";
                isValid = false;
            }

            if (Options.Discount != null && Options.Discount < 0)
            {
                message += " -Discount (invalid)\n";
                isValid = false;
            }

            if (SelectedPaymentType == null)
            {
                message += " -Payment Type (invalid)\n";
                isValid = false;
            }

            if (SelectedTier == null)
            {
                message += " -Tier (invalid)\n";
                isValid = false;
            }

            // An empty payment table also fails here, since no row can be selected.
            if (!PaymentOptions.Any(p => p.Selected) && !paymentTypeChanged)
            {
                message += " -Payment Option (not selected)\n";
                isValid = false;
            }

            if (PaymentOptions.Any(p => !p.IsValid) && !ignoreRates)
            {
                message += " -Payment Option Rates (invalid)\n";
                isValid = false;
            }

            if (showAlert && !isValid)
            {
                DisplayAlert("Missing or Invalid Options", message, AlertButtons.Ok);
            }

            return isValid;
        }
        #endregion
    }
}
