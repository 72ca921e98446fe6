/*
 * Shows a customer header with phone, email, a showroom switch and a navigation button, and opens
 * a popup menu whose items push the related customer pages. Binding a new customer fetches the
 * deal's showroom status from an endpoint, and toggling the switch writes it back, broadcasts a
 * message, updates the opportunity's sales steps and logs an event. The host page must call
 * Register when it shows and Unregister when it goes away. These calls create or dispose the
 * endpoint and attach or detach the popup handlers, and whether the bar is registered also decides
 * if errors show an alert. A shared disable flag keeps repeated taps from opening the same popup
 * twice.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.CodeDom.Compiler;

using Rg.Plugins.Popup.Pages;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

using FreshMvvm;

using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.PageModels.eBrochure;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Core.Models.Logging;

namespace RalvaRio.Core.PageComponents
{
    public partial class CustomerHeaderBar : ContentView
    {
        /// <summary>
        /// Its change callback loads the showroom status before copying the new customer into the
        /// Customer property, so the two can differ while the fetch is running.
        /// </summary>
        public static readonly BindableProperty CustomerProperty
            = BindableProperty.Create(
                nameof(Customer),
                typeof(ALNOVIACustomer),
                typeof(CustomerHeaderBar),
                default(ALNOVIACustomer),
                BindingMode.OneWay,
                null,
                CustomerPropertyChanged);

        /// <summary>
        /// This is a plain auto-property and not backed by GetValue. It is only filled by
        /// CustomerPropertyChanged after the showroom fetch, so code here reads the last fully
        /// processed customer.
        /// </summary>
        public ALNOVIACustomer Customer { get; set; }

        /// <summary>
        /// When true, the navigation button reads CUSTOMER JOURNEY and opens the journey page. When
        /// false, it reads CUSTOMER DETAILS and opens the details page.
        /// </summary>
        public static readonly BindableProperty CustomerJourneyButtonProperty
            = BindableProperty.Create(
                nameof(CustomerJourneyButton),
                typeof(bool),
                typeof(CustomerHeaderBar),
                default(bool),
                BindingMode.OneWay,
                null,
                CustomerJourneyButtonPropertyChanged);

        public bool CustomerJourneyButton { get; set; }

        /// <summary>
        /// The change callback copies the value into Opportunity right away. The showroom toggle
        /// changes that opportunity's sales steps and saves it.
        /// </summary>
        public static readonly BindableProperty OpportunityProperty
            = BindableProperty.Create(
                nameof(Opportunity),
                typeof(Opportunity),
                typeof(CustomerHeaderBar),
                default(Opportunity),
                BindingMode.OneWay,
                null,
                OpportunityPropertyChanged);

        public Opportunity Opportunity { get; set; }
        
        INavigationService navigationService { get; set; }

        /// <summary>
        /// This is null when the BindingContext is not a BasePageModel. Email alerts and premium
        /// menu checks depend on it.
        /// </summary>
        BasePageModel pageModel
        {
            get { return BindingContext as BasePageModel; }
        }

        /// <summary>
        /// The popup is created on the first open and then reused, so its constructor argument is
        /// fixed at that moment.
        /// </summary>
        private CustomerHeaderBarPopupMenu popupMenu;

        /// <summary>
        /// Unregister disposes this endpoint and sets it to null, and Register creates it again.
        /// Calls made while it is null fail inside their try blocks and are logged.
        /// </summary>
        private IEndpointService<DealShowroomStatus> dealShowroomStatusEndpoint;
        private bool isRegistered;
        private bool isPopupRegistered;
        /// <summary>
        /// PhoneClicked, NoteClicked and ShowPopupMenu share this flag. While one of them awaits
        /// its popup, taps on any of the three are ignored.
        /// </summary>
        private bool disable;

        public bool IsInShowroom
        {
            get 
            {
                // With no status loaded yet, the customer counts as not in the showroom.
                return showroomStatus?.IsInShowroom ?? false;
            }
        }

        public bool CanEditShowroomStatus
        {
            get
            {
                bool canEdit = false;

                // A null status makes the lifted comparison false, so editing needs a loaded
                // status with a positive DealId.
                if (showroomStatus?.DealId > 0)
                {
                    // Can edit if user has permission
                    canEdit = ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.SetInShowroom);

                    // Without the permission, a customer who is out can be switched in but not
                    // switched back out. For example, IsInShowroom false gives true here, and
                    // IsInShowroom true gives false.
                    if (!canEdit)
                    {
                        // Without permission - can edit only to turn on
                        canEdit = !IsInShowroom;
                    }
                }

                return canEdit;
            }
        }

        private DealShowroomStatus _showroomStatus;
        /// <summary>
        /// Both public properties are derived from this field, so the setter raises change
        /// notifications for each of them.
        /// </summary>
        private DealShowroomStatus showroomStatus
        {
            set
            {
                _showroomStatus = value;
                OnPropertyChanged("IsInShowroom");
                OnPropertyChanged("CanEditShowroomStatus");
            }
            get
            {
                return _showroomStatus;
            }
        }

        public CustomerHeaderBar()
        {
            InitializeComponent();

            PhoneButton.Clicked += PhoneClicked;
            EmailButton.Clicked += EmailClicked;
            InShowroomSwitch.Toggled += InShowroomSwitch_Toggled;

            // Dependencies are resolved once here. The endpoint may later be replaced through
            // Unregister and Register.
            navigationService = FreshIOC.Container.Resolve<INavigationService>();

            dealShowroomStatusEndpoint = ServiceHelper.ClientService.AppEndpoint<DealShowroomStatus>("DealShowroomStatus");
        }

        /// <summary>
        /// This handler is wired to the header button and also to the popup's phone item.
        /// </summary>
        private async void PhoneClicked(object sender, EventArgs e)
        {
            if (disable) { return; }

            disable = true;
            if (Customer != null)
            {
                ClickToCallPage page = new ClickToCallPage()
                {
                    Title = "Click to Call"
                };

                ClickToCallPageModel pageModel = new ClickToCallPageModel();

                if (Customer != null)
                {
                    // The popup page model gets a deep clone, so edits made in the call page do
                    // not change the header's Customer.
                    pageModel.Init(UtilsHelper.DeepClone(Customer));
                    page.BindingContext = pageModel;

                    await navigationService.PushPopUpPage(page);
                }
            }
            disable = false;
        }

        /// <summary>
        /// This handler has no disable guard, so quick repeated taps can push more than one email
        /// page.
        /// </summary>
        private async void EmailClicked(object sender, EventArgs e)
        {
            if(Customer != null)
            {
                // One address marked Do Not Email blocks the whole email page, even if the
                // customer has other addresses.
                foreach(EmailAddress email in Customer.EmailAddresses)
                {
                    if (email.DoNotEmail)
                    {
                        await pageModel.CoreMethods.DisplayAlert("Cannot Email", "This email has been marked\nDo Not Email", "OK");
                        return;
                    }
                }

                await navigationService.PushPage(PageModelHelper.ResolvePageModel<SendEmailPageModel, ALNOVIACustomer>(Customer, true));
            }
        }

        private async void NoteClicked(object sender, EventArgs e)
        {
            if (disable) { return; }

            disable = true;
            if (Customer != null)
            {
                AddNotePage page = new AddNotePage();

                AddNotePageModel pageModel = new AddNotePageModel();

                
                // The note page gets a deep clone of the customer, so edits there do not reach the
                // header.
                pageModel.Init(UtilsHelper.DeepClone(Customer));
                page.BindingContext = pageModel;

                await navigationService.PushPopUpPage(page);
            }
            disable = false;
        }

        private async void VideosClicked(object sender, EventArgs e)
        {
            if (Customer == null)
            {
                return;
            }
            EditVideoPageModel.InitArgs args = new EditVideoPageModel.InitArgs()
            {
                Customer = Customer
            };
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<EditVideoPageModel, EditVideoPageModel.InitArgs>(args, true));
        }

        private async void eBrochureClicked(object sender, EventArgs e)
        {
            if (Customer == null)
            {
                return;
            }
            // The current Opportunity goes with the customer and may be null when none is bound.
            eBrochureBasePageModel.InitArgs args = new eBrochureBasePageModel.InitArgs()
            {
                Customer = Customer,
                Oppty = Opportunity
            };
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<SelectVehiclePageModel, eBrochureBasePageModel.InitArgs>(args, true));
        }

        private async void TextCustomerClicked(object sender, EventArgs e)
        {
            try
            {
                // Phones is only checked for being empty. Numbers that are blank are removed on
                // the next line, so the sheet can end up with fewer choices than Phones has.
                if (Customer == null || !Customer.Phones.Any())
                {
                    await App.Current.MainPage.DisplayAlert("Can't Text Customer", "This customer doesn't have any phone numbers. Please add a " +
                        "phone number to send a text", "Ok");
                    return;
                }

                // Each label is the number followed by its type in parentheses. The sheet returns
                // the chosen label, and the label is then used to look the entry up again.
                var phoneOptions = Customer.Phones.Where(p => !String.IsNullOrWhiteSpace(p.FullNumber)).Select(p => new { Label = p.FullNumber + " (" + p.Type.ToString() + ")", Value = p.FullNumber });
                // "Cancel" is passed as the cancel text, so choosing it returns that exact string
                // and matches the first case.
                string action = await App.Current.MainPage.DisplayActionSheet("Select Number to Text", "Cancel", null, phoneOptions.Select(n => n.Label).ToArray());
               
                switch (action)
                {
                    case "Cancel":
                        break;
                    default:
                        // The match ignores case. If the returned text matches no label, the code
                        // shows an alert instead of navigating.
                        var selectedPhone = phoneOptions.FirstOrDefault(p => p.Label.Equals(action, StringComparison.OrdinalIgnoreCase));

                        if (selectedPhone == null)
                        {
                            await App.Current.MainPage.DisplayAlert("Can't Text Customer", "An unknown issue occurred while trying to select the phone number", "Ok");
                            return;
                        }

                        // Only the customer id is passed to the texting page.
                        TextingPageModel.InitArgs args = new TextingPageModel.InitArgs()
                        {
                            CustomerId = Customer.Id
                        };
                        await navigationService.PushPage(PageModelHelper.ResolvePageModel<TextingPageModel, TextingPageModel.InitArgs>(args, true));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the choices is logged here. LogException
                // decides whether the user sees an alert.
                LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(TextCustomerClicked)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "present texting options")));
            }
                    
        }

        private async void ViewCustomerQuestionsClicked(object sender, EventArgs e)
        {
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerProfilePageModel, ALNOVIACustomer>(Customer, true));
        }

        private async void ViewCreditAppDispositionClicked(object sender, EventArgs e)
        {
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<CreditAppDispositionPageModel, ALNOVIACustomer>(Customer, true));
        }

        private async void ManualTaskClicked(object sender, EventArgs e)
        {
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<CompleteActivityPageModel, ALNOVIACustomer>(Customer, true));
        }

        private async void ViewWorksheetsClicked(object sender, EventArgs e)
        {
            QuoteWorksheetPageModel.InitArgs args = new QuoteWorksheetPageModel.InitArgs()
            {
                Customer = Customer,
                WorksheetCategory = CompanyWorksheet.CategoryTypes.CRM,
                ContextType = QuoteWorksheetPageModel.ContextTypes.CRM
            };
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<QuoteWorksheetPageModel, QuoteWorksheetPageModel.InitArgs>(args, true));
        }

        private async void CustomerDetalsClicked(object sender, EventArgs e)
        {
            // The button text and this branch both follow CustomerJourneyButton. The details page
            // opens even when Customer is null, but the journey page needs a customer for its id.
            if (!CustomerJourneyButton)
            {
                CustomerDetailsPageModel.InitArgs args = new CustomerDetailsPageModel.InitArgs()
                {
                    Customer = Customer
                };
                await navigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(args, true));
            }
            else if (Customer != null)
            {
                await navigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerJourneyPageModel, CustomerJourneyPageModel.InitArgs>(new CustomerJourneyPageModel.InitArgs()
                    {
                        CustomerId = Customer.id,
                        Referrer = CustomerJourneyPageModel.ReferrerTypes.CustomerPopupMenu
                    }, true));
            }
        }

        private async void InsuranceOtherClicked(object sender, EventArgs e)
        {
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<InsuranceOtherPageModel, ALNOVIACustomer>(Customer, true));
        }

        private async void ShowPopupMenu(object sender, EventArgs e)
        {
            if(disable)
            {
                return;
            }

            disable = true;

            // The menu is built and its visibility set only on the first open. After that,
            // CustomerPropertyChanged keeps the visibility up to date.
            if(popupMenu == null)
            {
                popupMenu = new CustomerHeaderBarPopupMenu(CustomerJourneyButton);

                UpdateMenuItemVisibility();
            }

            // RegisterPopup does nothing while popupMenu is null, so a Register call made before
            // the first open attaches no handlers. This call attaches them once the menu exists.
            RegisterPopup();

            await navigationService.PushPopUpPage(popupMenu, true);

            disable = false;
        }

        private void UpdateMenuItemVisibility()
        {
            if(popupMenu == null)
            {
                return;
            }

            // Ebrochure / open oppty
            bool canShow = Customer?.OpportunityId > 0;
            popupMenu.ChangeViewWorksheetsVisibility(canShow);
            canShow = canShow && UserRules.HasProduct("eBrochure");
            popupMenu.ChangeEbrochureVisibility(canShow);

            // Show Premium or not
            // For non-premium customer set the customer details only
            if (pageModel != null)
            {
                // The details item is only restricted when the button is in journey mode, because
                // the details page is then reachable only from the menu. In details mode, its
                // visibility is left as it is.
                if (NavButton.Text == "CUSTOMER JOURNEY")
                {
                    popupMenu.ChangeCustomerDetailsVisibility(pageModel.HasPremium);
                }

                popupMenu.ChangeCustomerQuestionsVisibility(pageModel.HasPremium);
            }
        }

        /// <summary>
        /// This is async void, because a bindable property callback cannot return a task. Each
        /// customer change starts its own showroom fetch.
        /// </summary>
        private static async void CustomerPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            CustomerHeaderBar customerHeader = bindable as CustomerHeaderBar;

            if (customerHeader != null)
            {                
                ALNOVIACustomer newCustomer = newValue as ALNOVIACustomer;

                DealShowroomStatus status = await customerHeader.GetInShowroomStatus(newCustomer?.Id, newCustomer?.OpportunityId);
                // If another customer was bound while the fetch was awaited, this older result is
                // dropped. That way a slow reply cannot overwrite the newer customer's status.
                if (!ReferenceEquals(customerHeader.GetValue(CustomerProperty), newValue)) { return; }
                customerHeader.showroomStatus = status;
                customerHeader.Customer = newCustomer;

                // Menu visibility is refreshed after Customer is set, because it reads
                // Customer.OpportunityId.
                customerHeader.UpdateMenuItemVisibility();
            }
        }

        private static void OpportunityPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            CustomerHeaderBar customerHeader = bindable as CustomerHeaderBar;

            if (customerHeader != null)
            {
                customerHeader.Opportunity = (Opportunity)newValue;
            }
        }

        /// <summary>
        /// This always returns a non-null status. It falls back to IsInShowroom false with the
        /// default DealId when there is no customer id, no result or an exception. A null dealId is
        /// sent as 0.
        /// </summary>
        public async Task<DealShowroomStatus> GetInShowroomStatus(long? customerId, long? dealId)
        {
            DealShowroomStatus status = new DealShowroomStatus() { IsInShowroom = false };

            try
            {
                if (customerId.HasValue)
                {
                    DealShowroomStatusQuery query = new DealShowroomStatusQuery()
                    {
                        CustomerId = customerId.Value,
                        DealId = dealId.GetValueOrDefault()
                    };

                    // The second argument to GetAsync is passed as false here and in PutAsync. Its
                    // meaning depends on the endpoint service.
                    var response = await dealShowroomStatusEndpoint.GetAsync(query, false);

                    if (response?.Result != null)
                    {
                        status = response.Result;
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(GetInShowroomStatus)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "get the customer in showroom status")));
            }

            // The fallback status has no positive DealId, so CanEditShowroomStatus stays false for
            // it.
            return status;
        }

        /// <summary>
        /// The switch can be changed by the user or by the reset at the end of this method. In both
        /// cases the requested value is compared with the stored status first.
        /// </summary>
        private async void InShowroomSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            bool success = false;
            // The previous value is taken before any await, so a failed save can put the switch
            // back.
            bool previousStatus = IsInShowroom;

            try
            {
                if(showroomStatus == null) { return; }

                // When the switch already matches the stored status, nothing is sent. The reset
                // below then writes back the same value. This is what happens when the reset
                // itself raises Toggled again.
                if (showroomStatus?.DealId > 0 && IsInShowroom != InShowroomSwitch.IsToggled)
                {
                    // The PUT uses a deep clone, so the stored status only changes when the server
                    // returns a result.
                    DealShowroomStatus update = UtilsHelper.DeepClone(showroomStatus);

                    update.IsInShowroom = InShowroomSwitch.IsToggled;

                    var response = await dealShowroomStatusEndpoint.PutAsync(update, false);

                    success = response?.Result != null;

                    if (success)
                    {
                        // Setting the property raises the notifications for IsInShowroom and
                        // CanEditShowroomStatus, so the later checks read the saved value.
                        showroomStatus = response.Result;

                        // Send out a message to notify event handlers that the status has been updated
                        ShowroomStatusMessage.StatusTypes statusUpdate = IsInShowroom ? ShowroomStatusMessage.StatusTypes.Added : ShowroomStatusMessage.StatusTypes.Removed;
                        // Subscribers get the customer id, the deal id and whether the customer
                        // was added or removed.
                        MessagingCenter.Send(new ShowroomStatusMessage(Customer.Id.Value, showroomStatus.DealId, statusUpdate), "ShowroomStatusMessage");

                        if (Opportunity != null)
                        {
                            if(IsInShowroom)
                            {
                                // The sales step value 254 is added when the customer is in the
                                // showroom and removed when they are out. The opportunity is then
                                // saved.
                                Opportunity.SalesSteps.Add(254);
                            }
                            else
                            {
                                Opportunity.SalesSteps.Remove(254);
                            }

                            await OpportunityQuery.PutOpportunityAsync(Opportunity);
                        }

                        string msg = IsInShowroom ?
                            Events.CustJourney + ".InShowroom" :
                            Events.CustJourney + ".OutShowroom";

                        // The same in or out choice picks both the event name suffix and the
                        // analytics prefix.
                        string amplitudePrefix = IsInShowroom ? AmplitudeEvents.AddCustomerToShowroom : AmplitudeEvents.RemoveCustomerFromShowroom;

                        OpptyEventLoggingInfo eventInfo = OpptyEventLoggingInfo.CreateCombinedEvent(Customer, Opportunity?.id, Opportunity, msg, amplitudePrefix, null);
                        ServiceHelper.LoggingService.LogEvent(eventInfo);
                    } 
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(InShowroomSwitch_Toggled)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "save the customer in showroom status")));
            }
            
            // Reset status to previous on failure
            if (!success)
            {
                InShowroomSwitch.IsToggled = previousStatus;
            }
        }

        private static void CustomerJourneyButtonPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            CustomerHeaderBar customerHeader = bindable as CustomerHeaderBar;

            if (customerHeader != null)
            {
                // The CLR property is set before the text, because CustomerDetalsClicked and
                // UpdateMenuItemVisibility read it.
                customerHeader.CustomerJourneyButton = (bool)newValue;

                if (!customerHeader.CustomerJourneyButton)
                {
                    customerHeader.NavButton.Text = "CUSTOMER DETAILS";
                }
                else
                {
                    customerHeader.NavButton.Text = "CUSTOMER JOURNEY";
                }
            }
        }

        /// <summary>
        /// When the host page is showing
        /// </summary>
        public void Register()
        {
            // Repeated calls do nothing until Unregister clears isRegistered.
            if (isRegistered)
            {
                return;
            }

            // The constructor creates the endpoint, but Unregister disposes it, so a page that
            // shows again needs a new one here.
            if (dealShowroomStatusEndpoint == null)
            {
                dealShowroomStatusEndpoint = ServiceHelper.ClientService.AppEndpoint<DealShowroomStatus>("DealShowroomStatus");
            }

            RegisterPopup();

            isRegistered = true;
        }

        private void RegisterPopup()
        {
            // This flag is only set once handlers are attached, so later calls retry until the
            // popup has been created.
            if (isPopupRegistered)
            {
                return;
            }

            if (popupMenu != null)
            {
                // Each handler is removed before it is added. This keeps it attached exactly once,
                // even if an earlier registration was never undone.
                popupMenu.PhoneClickedHandler -= PhoneClicked;
                popupMenu.PhoneClickedHandler += PhoneClicked;

                popupMenu.EmailClickedHandler -= EmailClicked;
                popupMenu.EmailClickedHandler += EmailClicked;

                popupMenu.AddNoteClickedHandler -= NoteClicked;
                popupMenu.AddNoteClickedHandler += NoteClicked;

                popupMenu.TextCustomerClickedHandler -= TextCustomerClicked;
                popupMenu.TextCustomerClickedHandler += TextCustomerClicked;

                popupMenu.CustomerDetailsClickedHandler -= CustomerDetalsClicked;
                popupMenu.CustomerDetailsClickedHandler += CustomerDetalsClicked;

                popupMenu.InsuranceOtherClickedHandler -= InsuranceOtherClicked;
                popupMenu.InsuranceOtherClickedHandler += InsuranceOtherClicked;

                popupMenu.ViewCustomerQuestionsHandler -= ViewCustomerQuestionsClicked;
                popupMenu.ViewCustomerQuestionsHandler += ViewCustomerQuestionsClicked;

                popupMenu.ViewWorksheetsHandler -= ViewWorksheetsClicked;
                popupMenu.ViewWorksheetsHandler += ViewWorksheetsClicked;

                popupMenu.CreditAppDispositionHandler -= ViewCreditAppDispositionClicked;
                popupMenu.CreditAppDispositionHandler += ViewCreditAppDispositionClicked;

                popupMenu.ManualTaskHandler -= ManualTaskClicked;
                popupMenu.ManualTaskHandler += ManualTaskClicked;

                popupMenu.VideosClickedHandler -= VideosClicked;
                popupMenu.VideosClickedHandler += VideosClicked;

                popupMenu.eBrochureClickedHandler -= eBrochureClicked;
                popupMenu.eBrochureClickedHandler += eBrochureClicked;


                isPopupRegistered = true;
            }
        }

        /// <summary>
        /// When the host page is disappearing or going away
        /// </summary>
        public void Unregister()
        {
            // After this, showroom calls fail until Register creates a new endpoint. Those
            // failures are logged without an alert.
            dealShowroomStatusEndpoint?.Dispose();
            dealShowroomStatusEndpoint = null;

            // Popup handlers are detached together with the endpoint, so the menu stops reaching
            // this bar while the host page is away.
            UnregisterPopup();

            isRegistered = false;
        }

        public void UnregisterPopup()
        {
            if (popupMenu != null)
            {
                popupMenu.PhoneClickedHandler -= PhoneClicked;
                popupMenu.EmailClickedHandler -= EmailClicked;
                popupMenu.AddNoteClickedHandler -= NoteClicked;
                popupMenu.TextCustomerClickedHandler -= TextCustomerClicked;
                popupMenu.CustomerDetailsClickedHandler -= CustomerDetalsClicked;
                popupMenu.InsuranceOtherClickedHandler -= InsuranceOtherClicked;
                popupMenu.ViewCustomerQuestionsHandler -= ViewCustomerQuestionsClicked;
                popupMenu.ViewWorksheetsHandler -= ViewWorksheetsClicked;
                popupMenu.VideosClickedHandler -= VideosClicked;
                popupMenu.eBrochureClickedHandler -= eBrochureClicked;

                // Clearing the flag lets the next Register or menu open attach the handlers again.
                isPopupRegistered = false;
            }
        }

        private void LogException(ExceptionLoggingInfo exceptionInfo)
        {
            // When the host page is not registered, the user sees no alert and the failure is
            // marked as happening on a disposed object.
            if (!isRegistered)
            {
                exceptionInfo.ShowAlert = false;
            }

            exceptionInfo.IsObjectDisposed = !isRegistered;

            ServiceHelper.LoggingService.LogException(exceptionInfo);
        }
    }
}
