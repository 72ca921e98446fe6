/*
 * Backs a popup that lets the user reach a customer by phone in one of three ways: a server-side
 * click-to-call request that pairs a customer number with an employee number, the device dialer,
 * or the texting page. InitializeData accepts either a ClickToCallNumber or a bare customer. It
 * fills CustomerPhones from the customer and picks the number to call, then loads employee numbers
 * from the "ClickToCallPhoneNumbers" endpoint and picks the first as the number to call from.
 * CallEnabled, TextEnabled, Message and NoCustomerNumbers have no backing field, so the setters of
 * HasCustomerNumbers and NumberToCall raise change notifications for them. CallClicked decides
 * between click-to-call and the dialer.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Xamarin.Essentials;
using Permissions = RalvaRio.Util.ServiceInterfaces.Permissions;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class ClickToCallPageModel : DataAwarePageModel
    {
        #region Fields
        /// <summary>
        /// The three endpoints are created by name in the constructor and disposed and nulled in
        /// Dispose.
        /// </summary>
        private IEndpointService<Employee> employeeEndpoint;
        private IEndpointService<EmployeePhoneNumber> employeePhonesEndpoint;
        private IEndpointService<ClickToCallModel> clickToCallEndpoint;
        private Employee employee;
        private ALNOVIACustomer customer;
        private bool hasEmployeeNumbers;
        private bool hasCustomerNumbers;
        /// <summary>
        /// Preferred number passed in through ClickToCallNumber; it stays null when the init data
        /// is a bare customer, and SetCustomerPhones matches it by its PhoneNumber string.
        /// </summary>
        private Phone selectedNumber;
        private Phone numberToCall;
        private EmployeePhoneNumber numberToCallFrom;
        private bool waitingForCall;
        private ClickToCallModel clickToCallResult;
        private bool resultShowing;
        private ICommand cancelClickedCommand;
        private ICommand callClickedCommand;
        private ICommand textClickedCommand;
        #endregion

        #region Services
        private INavigationService navigationService { get; set; }
        #endregion

        #region Properties

        public ICommand CancelClickedCommand
        {
            get => cancelClickedCommand;
            set
            {
                cancelClickedCommand = value;
                RaisePropertyChanged(() => CancelClickedCommand);
            }
        }

        public ICommand CallClickedCommand
        {
            get => callClickedCommand;
            set
            {
                callClickedCommand = value;
                RaisePropertyChanged(() => CallClickedCommand);
            }
        }

        public ICommand TextClickedCommand
        {
            get => textClickedCommand;
            set
            {
                textClickedCommand = value;
                RaisePropertyChanged(() => TextClickedCommand);
            }
        }

        public ALNOVIACustomer Customer
        {
            get => customer;
            set
            {
                customer = value;
                RaisePropertyChanged();
            }
        }

        public bool HasEmployeeNumbers
        {
            get => hasEmployeeNumbers;
            set
            {
                hasEmployeeNumbers = value;
                RaisePropertyChanged();
            }
        }

        public bool HasCustomerNumbers
        {
            get => hasCustomerNumbers;
            set
            {
                // Besides its own change, this raises notifications for every derived property
                // that reads HasCustomerNumbers, so bound views re-evaluate them.
                hasCustomerNumbers = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(NoCustomerNumbers));
                RaisePropertyChanged(nameof(CallEnabled));
                RaisePropertyChanged(nameof(Message));
                RaisePropertyChanged(nameof(TextEnabled));
            }
        }

        public bool NoCustomerNumbers => !HasCustomerNumbers;

        public SmartCollection<Phone> CustomerPhones { get; private set; }

        public SmartCollection<EmployeePhoneNumber> EmployeePhones { get; private set; }

        public Phone NumberToCall
        {
            get => numberToCall;
            set
            {
                // A new number can flip DoNotCall, so CallEnabled, Message and TextEnabled are
                // re-announced here.
                numberToCall = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(CallEnabled));
                RaisePropertyChanged(nameof(Message));
                RaisePropertyChanged(nameof(TextEnabled));
            }
        }

        public EmployeePhoneNumber NumberToCallFrom
        {
            get => numberToCallFrom;
            set
            {
                numberToCallFrom = value;
                RaisePropertyChanged();
            }
        }

        public bool WaitingForCall
        {
            get => waitingForCall;
            set
            {
                waitingForCall = value;
                RaisePropertyChanged();
            }
        }

        public ClickToCallModel ClickToCallResult
        {
            get => clickToCallResult;
            set
            {
                clickToCallResult = value;
                RaisePropertyChanged();
            }
        }

        public bool ResultShowing
        {
            get => resultShowing;
            set
            {
                resultShowing = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(FormShowing));
            }
        }

        /// <summary>
        /// The form is visible only while no result is shown and the customer has at least one
        /// number; ResultShowing raises this on change.
        /// </summary>
        public bool FormShowing => !ResultShowing && HasCustomerNumbers;

        /// <summary>
        /// Reads the collection count directly, so SetCustomerPhones raises it after each Reset.
        /// </summary>
        public bool MultipleCallNumbers => CustomerPhones.Count > 1;

        /// <summary>
        /// For example, if the selected number has DoNotCall set, this returns false and Message
        /// switches to the do-not-call text; with no selected number or no customer numbers it is
        /// also false.
        /// </summary>
        public bool CallEnabled
        {
            get
            {
                if (NumberToCall == null) return false;

                if (HasCustomerNumbers)
                {
                    return !NumberToCall.DoNotCall;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Texting needs everything calling needs, plus the Send_Text_Message permission of the
        /// impersonated user.
        /// </summary>
        public bool TextEnabled => CallEnabled &&
                                   PermissionService.HavePermissionImpersonatedUser(Permissions.Send_Text_Message);

        /// <summary>
        /// Because this reads CallEnabled, the second text also appears when no number is selected
        /// or the customer has none.
        /// </summary>
        public string Message
        {
            get
            {
                if (CallEnabled)
                {
                    return "* Calls may be recorded. You are responsible for adhering to local, state and federal requirements for notification and consent.";
                }
                else
                {
                    return "This number is marked do not call.";
                }
            }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Resolves the navigation service from the FreshIOC container, creates the empty phone
        /// collections and endpoints, and binds each command to its handler.
        /// </summary>
        public ClickToCallPageModel()
        {
            navigationService = FreshIOC.Container.Resolve<INavigationService>();
            CustomerPhones = new SmartCollection<Phone>();
            EmployeePhones = new SmartCollection<EmployeePhoneNumber>();
            employeeEndpoint = ClientService.AppEndpoint<Employee>("EmployeesBasic");
            employeePhonesEndpoint = ClientService.AppEndpoint<EmployeePhoneNumber>("ClickToCallPhoneNumbers");
            clickToCallEndpoint = ClientService.AppEndpoint<ClickToCallModel>("ClickToCall");

            CancelClickedCommand = new ExtendedCommand(CancelClicked);
            CallClickedCommand = new ExtendedCommand(CallClicked);
            TextClickedCommand = new ExtendedCommand(TextClicked);
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Releases the endpoints, the loaded records and the collections only on the first call
        /// with disposing true; the base Dispose runs on every call.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    employeeEndpoint?.Dispose();
                    employeePhonesEndpoint?.Dispose();
                    clickToCallEndpoint?.Dispose();
                    employee?.Dispose();
                    Customer?.Dispose();
                    CustomerPhones?.Dispose();
                    EmployeePhones?.Dispose();
                    NumberToCall?.Dispose();

                    employeeEndpoint = null;
                    employeePhonesEndpoint = null;
                    clickToCallEndpoint = null;
                    navigationService = null;

                    employee = null;
                    Customer = null;
                    CustomerPhones = null;
                    EmployeePhones = null;
                    NumberToCall = null;
                    NumberToCallFrom = null;
                    ClickToCallResult = null;
                    CancelClickedCommand = null;
                    CallClickedCommand = null;
                    TextClickedCommand = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Customer phones are set before employee phones are fetched. HasEmployeeNumbers is reset
        /// to true first, because CheckEmployeeHasNumbers can only lower it. Init data of any other
        /// type resets just the two flags, and the method still reports true.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            HasEmployeeNumbers = true;
            ResultShowing = false;
            if (initData is ClickToCallNumber)
            {
                ClickToCallNumber data = initData as ClickToCallNumber;
                selectedNumber = data.SelectedNumber;
                Customer = data.Customer;
                SetCustomerPhones();
                CheckCustomerHasNumbers();
                // Awaited because CheckEmployeeHasNumbers reads EmployeePhones, which this call
                // fills.
                await SetEmployeePhones();
                CheckEmployeeHasNumbers();
            }
            else if (initData is ALNOVIACustomer)
            {
                Customer = initData as ALNOVIACustomer;
                SetCustomerPhones();
                CheckCustomerHasNumbers();
                await SetEmployeePhones();
                CheckEmployeeHasNumbers();

            }
            return true;
        }

        /// <summary>
        /// Pops the popup with dispose: false so Customer.Id can still be read here. It then pushes
        /// the texting page for that customer and disposes this model afterwards.
        /// </summary>
        private async void TextClicked()
        {
            await NavigationService.PopPopupPage(dispose: false);
            var textInitData = new TextingPageModel.InitArgs
            {
                CustomerId = Customer.Id
            };

            await navigationService.PushPage(PageModelHelper.ResolvePageModel<TextingPageModel, TextingPageModel.InitArgs>(textInitData, true));
            Dispose();
        }

        /// <summary>
        /// Reset replaces the whole collection with the customer's phones. For example, with phones
        /// [A, B] and selectedNumber matching B, NumberToCall becomes B. With no match it falls
        /// back to A. With no phones, NumberToCall keeps whatever value it had.
        /// </summary>
        private void SetCustomerPhones()
        {
            CustomerPhones.Reset(Customer.Phones);
            RaisePropertyChanged(nameof(MultipleCallNumbers));
            if (CustomerPhones != null && CustomerPhones.Count > 0)
            {
                if (selectedNumber != null)
                {
                    // FirstOrDefault yields null when no phone number matches, and the check below
                    // then falls back to the first phone.
                    NumberToCall = CustomerPhones.FirstOrDefault(x => x.PhoneNumber == selectedNumber.PhoneNumber);
                }

                if (NumberToCall == null)
                {
                    NumberToCall = CustomerPhones[0];
                }
            }
        }

        /// <summary>
        /// A null response, a failed request or null results leave EmployeePhones and
        /// NumberToCallFrom untouched. CheckEmployeeHasNumbers then sees an empty list on the first
        /// load and turns click-to-call off.
        /// </summary>
        private async Task SetEmployeePhones()
        {
            DefaultResponse<EmployeePhoneNumber> response = await employeePhonesEndpoint.GetAsync();

            if (response != null && !response.RequestFailed)
            {
                if (response.Results != null)
                {
                    EmployeePhones.Reset(response.Results);

                    if (EmployeePhones != null && EmployeePhones.Count > 0)
                    {
                        // The first employee number is the default caller ID sent as
                        // AgentPhonenumber in UseClickToCall.
                        NumberToCallFrom = EmployeePhones[0];
                    }
                }
            }
        }

        private async void CancelClicked()
        {
            await NavigationService.PopPopupPage();
        }

        /// <summary>
        /// Only ever sets the flag to false; InitializeData sets it back to true before each load.
        /// </summary>
        private void CheckEmployeeHasNumbers()
        {
            if (EmployeePhones == null || EmployeePhones.Count == 0)
            {
                HasEmployeeNumbers = false;
            }
        }

        /// <summary>
        /// Both branches clear ResultShowing so the form, rather than a previous call result, is
        /// shown after initialization.
        /// </summary>
        private void CheckCustomerHasNumbers()
        {
            if (CustomerPhones == null || CustomerPhones.Count == 0)
            {
                HasCustomerNumbers = false;
                ResultShowing = false;
            }
            else
            {
                HasCustomerNumbers = true;
                ResultShowing = false;
            }
        }

        /// <summary>
        /// Click-to-call needs three conditions together: the current user's company has it, the
        /// impersonated user holds Use_Click_To_Call, and at least one employee number was loaded.
        /// For example, with the feature and permission but no employee numbers, the device dialer
        /// is used.
        /// </summary>
        private async void CallClicked()
        {
            if (ClientService.CurrentUser.CompanyHasClick2Call && PermissionService.HavePermissionImpersonatedUser(Permissions.Use_Click_To_Call) && HasEmployeeNumbers)
            {
                await UseClickToCall();
            }
            else
            {
                await UseDevicePhone();
            }
        }


        /// <summary>
        /// Closes the popup, keeping this model until the end, before launching the dialer. An
        /// empty number just closes it. Failures are logged rather than thrown, because this runs
        /// from an async void handler.
        /// </summary>
        private async Task UseDevicePhone()
        {
            try
            {
                await NavigationService.PopPopupPage(dispose: false);

                if (NumberToCall != null && !string.IsNullOrEmpty(NumberToCall.PhoneNumber))
                {
                    await Launcher.OpenAsync(new Uri($"tel://{NumberToCall.PhoneNumber}"));
                }

                base.Dispose();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), String.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "access the phone")));
            }
        }

        /// <summary>
        /// Switches the popup to its result view and raises the loading flag before the request,
        /// then sends the selected customer and employee numbers with the customer's id and
        /// opportunity id. NumberToCallFrom is set whenever HasEmployeeNumbers is true, since both
        /// come from the same non-empty EmployeePhones list. Exceptions are logged rather than
        /// thrown, because CallClicked is async void.
        /// </summary>
        private async Task UseClickToCall()
        {
            try
            {
                IsLoadingData = true;
                ResultShowing = true;

                ClickToCallQuery query = new ClickToCallQuery
                {
                    CustomerPhonenumber = NumberToCall.PhoneNumber,
                    AgentPhonenumber = NumberToCallFrom.PhoneNumber,
                    PersonId = (int)Customer.id,
                    DealId = (int?)Customer.OpportunityId
                };

                DefaultResponse<ClickToCallModel> response = await clickToCallEndpoint.GetAsync(query);

                if (response != null && !response.RequestFailed)
                {
                    // On a null or failed response the previous ClickToCallResult is kept.
                    ClickToCallResult = response.Result;
                }

                WaitingForCall = false;

            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), String.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "use click-to-call")));
            }

            // Placed after the try/catch so the loading indicator is cleared after both a
            // completed request and a logged exception.
            IsLoadingData = false;
        }
        #endregion
    }
}
