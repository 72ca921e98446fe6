/*
 * Loads and shows the final step of a customer journey: the customer's opportunity, the vehicle
 * being sought and its saved finance quote, then lets the user sign documents or complete the
 * visit. InitializeData takes the customer and sets whether signing is shown from the current
 * user's rules. It then awaits GetOpportunityData, which fetches the opportunity and only then
 * GetVehicleData and GetQuote, because both read Opportunity. IsLoadingData drives IsEnabled,
 * which both button handlers check first. CompleteClicked routes by showroom status and
 * permission, and SignClicked requires a valid offer and an email address before moving to the
 * envelopes page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.DataProviders;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalvaRio.Util.PageModels;
using FreshMvvm;

namespace RalvaRio.Core.PageModels
{
    public class FinishPageModel : CustomerJourneyStepPageModel
    {
        IEndpointService<Vehicle> vehicleEndpoint;
        IEndpointService<DealShowroomStatus> dealShowroomStatusEndpoint;
        IEndpointService<Activity> activityEndpoint;
        /// <summary>
        /// Public field rather than a property, so changes raise no notification; GetQuote sets it
        /// true when the quote is null or loading fails, and false after a quote loads.
        /// </summary>
        public bool UnableToLoadQuote;

        #region Fields

        private ALNOVIACustomer customer;

        private Opportunity opportunity;
        /// <summary>
        /// Public backing field of Quote; assigning it directly skips the Quote change
        /// notification.
        /// </summary>
        public QuoteCalculator quoteCalculator;
        private QuoteAdvanced quoteAdvanced;
        QuoteCalculator.GridCell selectedFinanceOption;
        private Vehicle vehicle;
        private bool signVisible;
        private string depositText;
        private decimal depositAmount;
        private ICommand completeClickCommand;
        private ICommand signClickCommand;
        #endregion

        #region Customer Journey Logging

        /// <summary>
        /// These overrides hand the base class the current customer and opportunity for journey
        /// logging; LoggingOpptyId stays null until an opportunity has loaded.
        /// </summary>
        protected override ALNOVIACustomer LoggingCustomer => customer;

        protected override long? LoggingOpptyId => opportunity?.id;

        protected override Opportunity LoggingOppty => opportunity;

        protected override Constants.CustomerJourney.Steps Step => Constants.CustomerJourney.Steps.Finish;

        #endregion

        #region Properties

        public ALNOVIACustomer Customer
        {
            get => customer;

            set
            {
                customer = value;
                RaisePropertyChanged(nameof(Customer));
            }
        }

        public Vehicle Vehicle
        {
            get
            {
                return vehicle;
            }

            set
            {
                vehicle = value;
                RaisePropertyChanged(nameof(Vehicle));
            }
        }

        public Opportunity Opportunity
        {
            get => opportunity;

            set
            {
                opportunity = value;
                RaisePropertyChanged(nameof(Opportunity));
            }
        }

        /// <summary>The page's buttons act only once its data has loaded.</summary>
        public bool IsEnabled => !IsLoadingData;

        /// <summary>
        /// True only when the opportunity names a sought vehicle and the quote has a positive id; a
        /// null Opportunity or Quote yields false, since the lifted comparison null &gt; 0 is
        /// false.
        /// </summary>
        public bool IsValidOffer
        {
            get
            {
                return Opportunity?.SoughtVehicle != null && Quote?.QuoteId > 0;
            }
        }

        public QuoteCalculator.GridCell SelectedFinanceOption
        {
            get => selectedFinanceOption;

            set
            {
                selectedFinanceOption = value;
                RaisePropertyChanged(nameof(SelectedFinanceOption));
            }
        }

        public QuoteAdvanced QuoteAdvanced
        {
            get => quoteAdvanced;

            set
            {
                quoteAdvanced = value;
                RaisePropertyChanged(nameof(QuoteAdvanced));
            }
        }

        public QuoteCalculator Quote
        {
            get => quoteCalculator;

            set
            {
                quoteCalculator = value;
                RaisePropertyChanged(nameof(Quote));
            }
        }

        public bool SignVisible
        {
            get => signVisible;

            set
            {
                signVisible = value;
                RaisePropertyChanged(nameof(SignVisible));
            }
        }

        public string DepositText
        {
            get => depositText;

            set
            {
                depositText = value;
                RaisePropertyChanged(nameof(DepositText));
            }
        }
        public decimal DepositAmount
        {
            get => depositAmount;

            set
            {
                depositAmount = value;
                RaisePropertyChanged(nameof(DepositAmount));
            }
        }
        public ICommand CompleteClickCommand
        {
            get => completeClickCommand;

            set
            {
                completeClickCommand = value;
                RaisePropertyChanged(() => CompleteClickCommand);
            }
        }

        public ICommand SignClickCommand
        {
            get => signClickCommand;

            set
            {
                signClickCommand = value;
                RaisePropertyChanged(() => SignClickCommand);
            }
        }
        #endregion

        /// <summary>
        /// Computed from Vehicle, so it falls back to "Miles" when no vehicle has loaded;
        /// GetVehicleData raises its change notification itself after setting Vehicle.
        /// </summary>
        public string MilesLabel
        {
            get
            {
                if (Vehicle != null && (Vehicle.Class == BaseVehicle.VehicleClass.Heavy_Equipment || Vehicle.Class == BaseVehicle.VehicleClass.PowerSports)) return "Hours";
                return "Miles";
            }
        }

        #region Constructor

        /// <summary>
        /// Opens the three endpoints used later for vehicle, showroom status and activity lookups,
        /// and wraps the two click handlers as commands for binding.
        /// </summary>
        public FinishPageModel() : base()
        {
            vehicleEndpoint = ClientService.AppEndpoint<Vehicle>("Vehicles");
            dealShowroomStatusEndpoint = ServiceHelper.ClientService.AppEndpoint<DealShowroomStatus>("DealShowroomStatus");
            activityEndpoint = ServiceHelper.ClientService.AppEndpoint<Activity>("Activities");
            CompleteClickCommand = new ExtendedCommand(CompleteClicked);
            SignClickCommand = new ExtendedCommand(SignClicked);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Releases resources only on the first call with disposing true, disposing the endpoints,
        /// customer and opportunity before clearing them; clearing goes through the property
        /// setters, so each raises a change notification. The base Dispose runs in every case.
        /// </summary>
        public override void Dispose(bool disposing)
        {

            if (!IsDisposed)
            {
                if (disposing)
                {
                    vehicleEndpoint?.Dispose();
                    dealShowroomStatusEndpoint?.Dispose();
                    activityEndpoint?.Dispose();
                    Customer?.Dispose();
                    Opportunity?.Dispose();
                    vehicleEndpoint = null;
                    dealShowroomStatusEndpoint = null;
                    activityEndpoint = null;
                    Customer = null;
                    Opportunity = null;
                    SelectedFinanceOption = null;
                    QuoteAdvanced = null;
                    Quote = null;
                    CompleteClickCommand = null;
                    SignClickCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns false only when a setup line here throws; GetOpportunityData logs its own
        /// failures, so a missing opportunity or quote still returns true.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            bool success = false;

            try
            {
                DepositText = "Cash Down";
                // Keeps IsEnabled false while loading, so both buttons do nothing until the
                // finally block resets it, including after a failure.
                IsLoadingData = true;
                // The as cast gives a null Customer when initData is not a customer; the
                // opportunity lookup then fails and is logged.
                Customer = initData as ALNOVIACustomer;
                SignVisible = OpptyRules.CanSign(ClientService.CurrentUser);

                await GetOpportunityData();

                success = true;
            }
            catch (Exception exception)
            {
                LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), Constants.Logging.ExceptionMessages.PageInitException));
            }
            finally
            {
                IsLoadingData = false;
            }
            return success;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Vehicle and quote load only after Opportunity is set, because both read it; a null
        /// result leaves them unloaded with no log entry.
        /// </summary>
        private async Task GetOpportunityData()
        {
            try
            {
                var opportunityData = await OpportunityQuery.GetOpportunityAsync(Customer.id);

                if (opportunityData != null)
                {
                    Opportunity = opportunityData;
                    await GetVehicleData();
                    await GetQuote();
                }

            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the opportunity data")));
            }
        }

        /// <summary>
        /// Chooses the grid cell at SelectedGridPosition and shows its deposit when non-zero,
        /// otherwise its cash down. For example, Deposit 500 gives DepositAmount 500 labelled
        /// "Deposit"; Deposit 0 and CashDown 2000 give 2000 under the label already set, "Cash
        /// Down" on first load.
        /// </summary>
        public async Task GetQuote()
        {
            try
            {
                var quote = await QuoteCalculatorQuery.GetQuoteAsync(new QuoteCalculatorQuery(Opportunity.id));
                if (quote != null)
                {
                    Quote = quote;

                    // A SelectedGridPosition outside Cells throws here and lands in the catch,
                    // which flags the quote as unavailable.
                    SelectedFinanceOption = Quote.Cells[Quote.SelectedGridPosition];
                    if (SelectedFinanceOption.Deposit != 0)
                    {
                        DepositAmount = SelectedFinanceOption.Deposit;
                        DepositText = "Deposit";
                    }
                    else DepositAmount = SelectedFinanceOption.CashDown;
                }
                else
                {
                    UnableToLoadQuote = true;
                    return;
                }
                UnableToLoadQuote = false;

            }
            catch (Exception ex)
            {
                UnableToLoadQuote = true;
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the quote")));
            }

        }
        /// <summary>
        /// An async void handler, so every failure must be caught here; all outcomes that do not
        /// complete the step end in a logged exception.
        /// </summary>
        private async void CompleteClicked()
        {
            try
            {
                if (!IsEnabled) return;

                DealShowroomStatusQuery query = new DealShowroomStatusQuery();

                // Without a customer id no lookup happens and the step stays incomplete, so the
                // check at the end throws and logs.
                if (Customer?.Id != null)
                {
                    query.CustomerId = Customer.Id.Value;
                    // A customer with no opportunity id is queried with deal id 0.
                    query.DealId = Customer.OpportunityId ?? 0;

                    var showroomStatus = await this.dealShowroomStatusEndpoint.GetAsync(query);

                    if (showroomStatus?.Result != null && Customer != null)
                    {
                        bool havePermission = ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.LEAVE_VISIT);
                        // Only a customer still in the showroom, with a user allowed to end
                        // visits, goes to the activity page; any other status or missing
                        // permission completes the step and returns home.
                        if (showroomStatus.Result.IsInShowroom && havePermission)
                        {
                            ActivityQuery activityQuery = new ActivityQuery
                            {
                                OpportunityId = Customer.OpportunityId ?? 0,
                                DesklogVisitId = AppGlobalData.GetDesklogVisit(Customer.Id.Value)?.DesklogVisitId
                            };

                            var activityResponse = await activityEndpoint.GetAsync(activityQuery);

                            // A missing activity leaves IsStepCompleted false, so the final check
                            // throws and the failure is logged.
                            if (activityResponse?.Result != null)
                            {
                                var activity = activityResponse.Result;
                                // The activity is marked as having left the showroom before it is
                                // handed to the completion page.
                                activity.LeftShowroom = true;
                                IsStepCompleted = true;
                                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CompleteActivityPageModel, Activity>(activity, false));
                            }
                        }
                        else
                        {
                            IsStepCompleted = true;
                            await NavigationService.GoToHome();
                        }
                    }

                }

                // Reached on every path that did not mark the step complete: no customer id, no
                // showroom status, or no activity. The exception exists only so the catch below
                // records the failure.
                if (!IsStepCompleted)
                {
                    throw new Exception("Could not complete the customer journey due to an unknown exception.");
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "complete the customer journey")));
            }
        }

        /// <summary>
        /// Both checks come before any navigation: loading must be finished and an offer with a
        /// quote id must exist.
        /// </summary>
        private async void SignClicked()
        {
            if (!IsEnabled)
            {
                return;
            }

            if (!IsValidOffer)
            {
                DisplayAlert("Document Signing", "The documents cannot be signed since an offer has not been submitted.", 0, null, "OK");
                return;
            }

            // Signing needs at least one email address; the envelopes page receives the result of
            // DeepClone rather than this page's Customer instance.
            if (Customer.EmailAddresses.Count > 0)
            {
                var initArgs = new EnvelopesPageModel.InitArgs
                {
                    Customer = UtilsHelper.DeepClone(Customer)
                };
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EnvelopesPageModel, EnvelopesPageModel.InitArgs>(initArgs, true));
            }
            else
            {
                await CoreMethods.DisplayAlert("No Email Address", "Customer email adddress required for document signing.", "OK");
            }

        }

        /// <summary>
        /// Tries up to three lookups in turn: by id when it is positive, then by VIN, then by stock
        /// number, stopping at the first that returns a vehicle. Returns true only when a vehicle
        /// was found and stored.
        /// </summary>
        private async Task<bool> GetVehicleData()
        {
            try
            {
                if (Opportunity?.SoughtVehicle == null)
                {
                    return false;
                }

                DefaultResponse<Vehicle> vehicleResponse = null;

                if (Opportunity.SoughtVehicle.Id > 0)
                {
                    vehicleResponse = await vehicleEndpoint.GetAsync(Opportunity.SoughtVehicle.Id);
                }

                // When the id is 0 or less, vehicleResponse is still null, so the VIN query runs
                // even if Vin is null; after a failed id lookup it runs only when a VIN exists.
                if (vehicleResponse == null || (vehicleResponse.Result == null && Opportunity.SoughtVehicle.Vin != null))
                {
                    vehicleResponse = await vehicleEndpoint.GetAsync(new VehicleDataOptionQuery() { Vin = Opportunity.SoughtVehicle.Vin });
                }

                // Runs after the id or VIN lookups come back empty. For example, id 42 with no
                // result and a known VIN tries the VIN; if that is also empty and a stock number
                // exists, the stock number is queried.
                if (vehicleResponse == null || (vehicleResponse.Result == null && Opportunity.SoughtVehicle.StockNumber != null))
                {
                    vehicleResponse = await vehicleEndpoint.GetAsync(new VehicleDataOptionQuery() { StockNumber = Opportunity.SoughtVehicle.StockNumber });
                }

                if (vehicleResponse != null && vehicleResponse.Result != null)
                {
                    Vehicle = vehicleResponse.Result;
                    // MilesLabel depends on the vehicle's class, so the view is told to re-read it
                    // once a vehicle is stored.
                    RaisePropertyChanged(nameof(MilesLabel));
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle data")));
            }

            return false;
        }
        #endregion
    }
}
