/*
 * Backs a settings screen where the user switches the company or employee being acted as, picks a
 * custom landing page, toggles push notification subscriptions, runs a push notification
 * diagnostic, clears stored videos and sets landscape and biometric login options. The constructor
 * resolves services and endpoints, builds the commands, and loads the landing pages and the
 * company list. InitializeData then loads the notification subscriptions and the employee list.
 * Notification state lives on ClientService.CurrentUser.NotificationSubscriber, which
 * CurrentSubscriber wraps. Toggles rewrite NotificationList and send it back through
 * UpdateNotificationSubscriber. SelectedCompany, SelectedEmployee and IsBiometricsEnabled only act
 * once ViewIsAppearing has set isUserInterfaceInitialized.
 */
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Core.Services;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using static RalvaRio.Util.Models.Security.Biometrics;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.ViewModels;
using Plugin.Connectivity;
using Plugin.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Each settings section has an expanded flag and a frame title derived from it. Each toggle
    /// command flips one flag, and the flag's setter raises change for both the flag and its title.
    /// </summary>
    public class SettingsPageModel : DataAwarePageModel
    {
        #region Attributes

        private readonly IAppService appService;
        private readonly IPushNotificationService pushNotificationService;
        private readonly ISecurityService securityService;
        private readonly IMediaService mediaService;
        /// <summary>
        /// Used only in CompanySelected, which resets the analytics user before the company is
        /// switched.
        /// </summary>
        private IAmplitudeService amplitudeService;

        /// <summary>
        /// Target of the PUT in UpdateNotificationSubscriber. The server's reply replaces
        /// CurrentSubscriber when it carries a result.
        /// </summary>
        private IEndpointService<NotificationSubscribers> notificationSubscriberEndpoint;
        /// <summary>
        /// Target of the POST that sends the diagnostic test notification in
        /// NotificationsDiagnosticsClicked.
        /// </summary>
        private IEndpointService<object> notificationsDiagnosticsEndpoint;
        /// <summary>
        /// Read once per InitializeData by LoadEmployeeList, and only when CanViewSwitchUsers is
        /// true.
        /// </summary>
        private IEndpointService<EmployeeListItem> employeeListEndpoint;

        private ICommand notificationSwitchToggledCommand;
        private ICommand notificationsClickedCommand;
        private ICommand toggleAllNotificationsCommand;
        private ICommand changeCompaniesClickedCommand;
        private ICommand searchButtonClickedCommand;
        /// <summary>
        /// Working copy of the subscriber's subscriptions shown in the view. It is replaced with a
        /// new list rather than edited in place so the property setter raises change.
        /// UpdateNotificationSubscriber writes it back onto the subscriber.
        /// </summary>
        private List<NotificationSubscription> notificationList;

        /// <summary>
        /// The unfiltered company list taken from the current user. SearchList filters from here
        /// into CompanyResults, so an empty search restores the full list.
        /// </summary>
        private List<TrimmedCompany> companyListOriginal;
        /// <summary>
        /// Tracks whether every subscription is switched on. It is compared against
        /// Max_Number_Notifications, and AllNotificationsToggled copies its value onto every item.
        /// </summary>
        private bool includeAll;
        private TrimmedCompany selectedCompany;
        /// <summary>
        /// Gates CompaniesExpanded, so the company section cannot open when the user has no
        /// companies.
        /// </summary>
        private bool hasCompanies;
        private bool companiesExpanded;
        private bool notificationsExpanded;
        private bool landingPageExpanded;
        private bool landscapeEnabled;
        private string searchString;
        /// <summary>
        /// Stays false until ViewIsAppearing. Until then, the company, employee, biometrics and
        /// toggle-all handlers ignore values pushed by bindings.
        /// </summary>
        private bool isUserInterfaceInitialized;
        private IPersistenceService persistenceService;
        /// <summary>
        /// Used by UpdateLandscapeMode to pin the screen to portrait or release it.
        /// </summary>
        private DeviceOrientation deviceOrientation;

        /// <summary>
        /// Counts diagnostic runs that the server accepted for this page model instance. Failed or
        /// aborted runs do not increment it.
        /// </summary>
        private int testNotificationsSent;
        /// <summary>
        /// With 3, three accepted test sends are allowed; the next tap shows the limit alert
        /// instead of running.
        /// </summary>
        private const int MAX_TEST_NOTIFICATIONS = 3;

        private ExtendedCommand clearVideoStorageCommand;
        private ExtendedCommand notificationsDiagnosticsCommand;
        private ExtendedCommand deviceSettingsCommand;
        /// <summary>
        /// Results of the current diagnostic run. Each run replaces it with a new instance whose Id
        /// the timeout timer compares against, so a stale timer leaves a newer run alone.
        /// </summary>
        private PushNotificationDiagnostics diagnostics;

        private string employeeSearchString;
        private EmployeeListItem selectedEmployee;
        /// <summary>
        /// Unfiltered employee list that EmployeeSearch filters into EmployeeList.
        /// </summary>
        private List<EmployeeListItem> originalEmployeeList;
        private bool employeesExpanded;

        /// <summary>
        /// Passed to mediaService.ClearVideoStorage and also chooses which confirmation message
        /// ClearVideoStorage shows.
        /// </summary>
        private bool shouldRemovedUnsavedVideos = false;

        #endregion

        #region Properties

        /// <summary>
        /// Person selectable, landing page for this user.
        /// </summary>
        public Command<BaseMainMenuItemViewModel> CustomHomePageSelectedCommand { get; set; }

        /// <summary>
        /// Evaluated on every read, not cached, so it follows the current user's rules.
        /// </summary>
        public bool IsManager => UserRules.IsManager();

        public ICommand LandingPageClickedCommand { get; }

        public ExtendedCommand ClearVideoStorageCommand
        {
            get => clearVideoStorageCommand;
            set
            {
                clearVideoStorageCommand = value;
                RaisePropertyChanged(nameof(ClearVideoStorageCommand));
            }
        }

        public ICommand NotificationSwitchToggledCommand
        {
            get => notificationSwitchToggledCommand;
            set
            {
                notificationSwitchToggledCommand = value;
                RaisePropertyChanged(() => NotificationSwitchToggledCommand);
            }
        }

        public ICommand NotificationsClickedCommand
        {
            get => notificationsClickedCommand;
            set
            {
                notificationsClickedCommand = value;
                RaisePropertyChanged(() => NotificationsClickedCommand);
            }
        }

        public ICommand ToggleAllNotificationsCommand
        {
            get => toggleAllNotificationsCommand;
            set
            {
                toggleAllNotificationsCommand = value;
                RaisePropertyChanged(() => ToggleAllNotificationsCommand);
            }
        }

        /// <summary>
        /// The command's CanExecute reads Diagnostics.IsProcessing. ChangeCanExecute must be called
        /// whenever a run starts or settles, or the button keeps its old enabled state.
        /// </summary>
        public ExtendedCommand NotificationsDiagnosticsCommand
        {
            get => notificationsDiagnosticsCommand;
            set
            {
                notificationsDiagnosticsCommand = value;
                RaisePropertyChanged(nameof(NotificationsDiagnosticsCommand));
            }
        }

        public ExtendedCommand DeviceSettingsCommand
        {
            get => deviceSettingsCommand;
            set
            {
                deviceSettingsCommand = value;
                RaisePropertyChanged(nameof(DeviceSettingsCommand));
            }
        }

        public ICommand ChangeCompaniesClickedCommand
        {
            get => changeCompaniesClickedCommand;
            set
            {
                changeCompaniesClickedCommand = value;
                RaisePropertyChanged(() => ChangeCompaniesClickedCommand);
            }
        }

        public ICommand ChangeEmployeeClickedCommand { get; }

        public ICommand SearchButtonClickedCommand
        {
            get => searchButtonClickedCommand;
            set
            {
                searchButtonClickedCommand = value;
                RaisePropertyChanged(() => SearchButtonClickedCommand);
            }
        }

        public ICommand EmployeeSearchButtonClickedCommand { get; }

        public List<NotificationSubscription> NotificationList
        {
            get => notificationList;
            set
            {
                notificationList = value;
                RaisePropertyChanged(() => NotificationList);
            }
        }

        /// <summary>
        /// Only the Registering and RegistrationFailed states produce text. Any other state, or a
        /// null ClientService, gives null. The CurrentSubscriber setter raises change for this
        /// property.
        /// </summary>
        public string NoNotificationsLabel
        {
            get
            {
                if (ClientService?.NotificationSubscriberRegistrationState == NotificationSubscriberRegistrationStates.Registering)
                {
                    return "The app is currently registering the notification subscriber. \n\nPlease wait...";
                }
                else if (ClientService?.NotificationSubscriberRegistrationState == NotificationSubscriberRegistrationStates.RegistrationFailed)
                {
                    return "An error has occured while registering for notifications. \n\nPlease log out and login again.";
                }

                return null;
            }
        }

        public PushNotificationDiagnostics Diagnostics
        {
            get => diagnostics;
            set
            {
                diagnostics = value;
                RaisePropertyChanged(nameof(Diagnostics));
            }
        }

        /// <summary>
        /// Compares OriginalCompanyId, not CurrentCompanyId. CurrentCompanyId is the value that
        /// CompanySelected rewrites.
        /// </summary>
        public bool ShowDiagnostics => ClientService?.CurrentUser?.OriginalCompanyId == 1;

        public string SearchString
        {
            get => searchString;
            set
            {
                searchString = value;
                RaisePropertyChanged(nameof(SearchString));
            }
        }

        public string EmployeeSearchString
        {
            get => employeeSearchString;
            set
            {
                employeeSearchString = value;
                RaisePropertyChanged(nameof(EmployeeSearchString));                
            }
        }

        public string CompanyName => ClientService?.CurrentUser?.ImpersonatedCompanyName;

        /// <summary>
        /// The title starts with "-" when the section is open and "+" when it is closed. The
        /// CompaniesExpanded setter raises change for this title.
        /// </summary>
        public string CompanyFrameTitle => CompaniesExpanded ? "- Change Companies" : "+ Change Companies";

        public string EmployeeFrameTitle => EmployeesExpanded ? "- Change Employee" : "+ Change Employee";

        public string LandingPageFrameTitle => landingPageExpanded ? "- Custom Home Page" : "+ Custom Home Page";

        public string NotificationsFrameTitle => NotificationsExpanded ? "- Notifications" : "+ Notifications";

        /// <summary>
        /// The setter starts CompanySelected without awaiting it. Errors are caught and logged
        /// inside that method, not here. Setting null, as Dispose does, leads to no company switch.
        /// </summary>
        public TrimmedCompany SelectedCompany
        {
            get => selectedCompany;
            set
            {
                selectedCompany = value;
                RaisePropertyChanged(nameof(SelectedCompany));
                _ = CompanySelected();
            }
        }

        /// <summary>
        /// Like SelectedCompany, the setter starts EmployeeSelected without awaiting it and leaves
        /// error handling to that method.
        /// </summary>
        public EmployeeListItem SelectedEmployee
        {
            get => selectedEmployee;
            set
            {
                selectedEmployee = value;
                RaisePropertyChanged(nameof(SelectedEmployee));
                _ = EmployeeSelected();
            }
        }

        public bool IncludeAll
        {
            get => includeAll;
            set
            {
                includeAll = value;
                RaisePropertyChanged(() => IncludeAll);
            }
        }

        public bool HasCompanies
        {
            get => hasCompanies;
            set
            {
                hasCompanies = value;
                RaisePropertyChanged(nameof(HasCompanies));
            }
        }

        /// <summary>
        /// Derived from the current user on each read. The view only rereads it when the
        /// CurrentSubscriber setter raises change.
        /// </summary>
        public bool HasNotifications => ClientService.CurrentUser?.NotificationSubscriber != null;

        public bool NoNotifications => !HasNotifications;

        public bool CompaniesExpanded
        {
            // The getter ANDs the field with hasCompanies. With no companies, the section reads as
            // collapsed even after ChangeCompaniesClicked stores true in the field.
            get => companiesExpanded && hasCompanies;
            set
            {
                companiesExpanded = value;
                RaisePropertyChanged(nameof(CompaniesExpanded));
                RaisePropertyChanged(nameof(CompanyFrameTitle));
            }
        }
        public bool EmployeesExpanded
        {
            get => employeesExpanded;
            set
            {
                employeesExpanded = value;
                RaisePropertyChanged(nameof(EmployeesExpanded));
                RaisePropertyChanged(nameof(EmployeeFrameTitle));
            }
        }

        public bool NotificationsExpanded
        {
            get
            {
                // Like CompaniesExpanded, this reads as collapsed whenever the user has no
                // notification subscriber, whatever was stored in the field.
                return notificationsExpanded && HasNotifications;
            }
            set
            {
                notificationsExpanded = value;
                RaisePropertyChanged(nameof(NotificationsExpanded));
                RaisePropertyChanged(nameof(NotificationsFrameTitle));
            }
        }

        public bool LandingPageExpanded
        {
            get => landingPageExpanded;
            set
            {
                landingPageExpanded = value;
                RaisePropertyChanged(nameof(LandingPageExpanded));
                RaisePropertyChanged(nameof(LandingPageFrameTitle));
            }
        }

        /// <summary>
        /// Writes straight through to the current user. With no current user the value is dropped
        /// and no change is raised. Otherwise change is raised for every property that depends on
        /// the subscriber.
        /// </summary>
        public NotificationSubscribers CurrentSubscriber
        {
            get => ClientService.CurrentUser?.NotificationSubscriber;
            set
            {
                if (ClientService.CurrentUser != null)
                {
                    ClientService.CurrentUser.NotificationSubscriber = value;
                    RaisePropertyChanged(nameof(CurrentSubscriber));
                    RaisePropertyChanged(() => HasNotifications);
                    RaisePropertyChanged(() => NoNotifications);
                    RaisePropertyChanged(() => NoNotificationsLabel);
                }
            }
        }

        /// <summary>
        /// The setter saves and applies the orientation before notifying. The constructor's
        /// assignment therefore reapplies the saved rotation setting each time the page model is
        /// created.
        /// </summary>
        public bool LandscapeEnabled
        {
            get => landscapeEnabled;
            set
            {
                landscapeEnabled = value;
                UpdateLandscapeMode(value);
                RaisePropertyChanged(nameof(LandscapeEnabled));
            }
        }

        public bool ShouldRemovedUnsavedVideos
        {
            get => shouldRemovedUnsavedVideos;
            set
            {
                shouldRemovedUnsavedVideos = value;
                RaisePropertyChanged(nameof(ShouldRemovedUnsavedVideos));
            }
        }

        /// <summary>
        /// Read from securityService on each access. ShowBiometricsMessage is simply its negation.
        /// </summary>
        public bool ShowBiometricsOption => securityService.IsBiometricsAvailable;

        public bool ShowBiometricsMessage => !ShowBiometricsOption;

        public string SupportedBiometricsDescription => $"{securityService.SupportedBiometricsDescription} Login";

        public bool IsBiometricsEnabled
        {
            // The getter reads the stored setting, so the switch reflects securityService and not
            // a local field.
            get => securityService.BiometricsSetting == BiometricsSettingTypes.Enabled;
            set
            {
                // Writes before the view appears are ignored. The change event below is still
                // raised, so the switch rereads and shows the stored setting.
                if (isUserInterfaceInitialized)
                {
                    var biometricsSetting = value ? BiometricsSettingTypes.Enabled : BiometricsSettingTypes.Disabled;
                    securityService.BiometricsSetting = biometricsSetting;

                    // The setting is re-read after assignment, so credentials are only saved if
                    // the service actually kept Enabled. This also requires a current user and a
                    // non-SSO login.
                    if (securityService.BiometricsSetting == BiometricsSettingTypes.Enabled &&
                        ClientService.CurrentUser != null &&
                        !NavigationService.IsUsingSsoLogin)
                    {
                        // The credentials include the current company and child company, so they
                        // reflect whatever company is active when biometrics is switched on.
                        var credentials = Credentials.CreateForEncryption(
                            ClientService.CurrentUser.UserId,
                            ClientService.CurrentUser.UserName,
                            ClientService.CurrentUser.Password,
                            ClientService.CurrentUser.CurrentCompanyId,
                            ClientService.CurrentUser.CurrentChildCompanyId);
                        securityService.SaveBiometricsCredentials(credentials, authResult =>
                        {
                            // On an InvalidCredentials result the stored credentials are removed.
                            // The biometrics setting itself stays Enabled.
                            if (authResult.StatusCode == AuthResult.StatusCodes.InvalidCredentials)
                            {
                                securityService.RemoveBiometricsCredentials();
                            }
                        });
                    }
                }

                RaisePropertyChanged(nameof(IsBiometricsEnabled));
            }
        }

        public bool AddUnconvertedVideos
        {
            get
            {
                // There is no backing field here. Each read and write goes to persistence under
                // the same key.
                return persistenceService.RetrieveValue<bool>("ADD_UNCONVERTED_VIDEOS");
            }
            set
            {
                persistenceService.SaveValue("ADD_UNCONVERTED_VIDEOS", value);
                RaisePropertyChanged(nameof(AddUnconvertedVideos));
            }
        }

        /// <summary>
        /// Set once in the constructor from the original user's SwitchUsers permission. It decides
        /// whether LoadEmployeeList calls the server.
        /// </summary>
        public bool CanViewSwitchUsers { get; }

        /// <summary>
        /// Filtered view of companyListOriginal. The setter is private so that Dispose can null it.
        /// </summary>
        public SmartCollection<TrimmedCompany> CompanyResults { get; private set; }

        public SmartCollection<EmployeeListItem> EmployeeList { get; }

        public List<EmployeeListItem> OriginalEmployeeList { get => originalEmployeeList; set => originalEmployeeList = value; }

        /// <summary>
        /// Filled only for managers by LoadLandingPageOptions. For other users it stays empty.
        /// </summary>
        public SmartCollection<BaseMainMenuItemViewModel> LandingPages { get; }

        #endregion

        #region Constructors

        public SettingsPageModel(IAppService appService, ISecurityService securityService, IPushNotificationService pushNotificationService, IMediaService mediaService, IAmplitudeService amplitudeService)
        {
            // Resolved before anything else because LoadLandingPageOptions and the
            // LandscapeEnabled setter below both read persistenceService.
            persistenceService = FreshMvvm.FreshIOC.Container.Resolve<IPersistenceService>();
            deviceOrientation = new DeviceOrientation();
            this.appService = appService;
            this.pushNotificationService = pushNotificationService;
            this.mediaService = mediaService;
            this.amplitudeService = amplitudeService;
            this.securityService = securityService;

            // Each endpoint is keyed by a name on the client service. They are created once here
            // and reused for every call from this page.
            notificationSubscriberEndpoint = ClientService.AppEndpoint<NotificationSubscribers>("NotificationSubscribers");
            notificationsDiagnosticsEndpoint = ClientService.AppEndpoint<object>("NotificationsDiagnostics");
            employeeListEndpoint = ClientService.AppEndpoint<EmployeeListItem>("EmployeeList");

            ClearVideoStorageCommand = new ExtendedCommand(ClearVideoStorage);
            NotificationSwitchToggledCommand = new ExtendedCommand<NotificationSubscription>(SwitchToggled);
            SearchButtonClickedCommand = new ExtendedCommand(SearchList);
            EmployeeSearchButtonClickedCommand = new ExtendedCommand(EmployeeSearch);
            NotificationsClickedCommand = new ExtendedCommand(NotificationsClicked);
            NotificationsDiagnosticsCommand = new ExtendedCommand(NotificationsDiagnosticsClicked, NotificationsDiagnosticsCanExecute);
            DeviceSettingsCommand = new ExtendedCommand(DeviceSettingsClicked);
            ChangeCompaniesClickedCommand = new ExtendedCommand(ChangeCompaniesClicked);
            ChangeEmployeeClickedCommand = new ExtendedCommand(ChangeEmployeeClicked);
            LandingPageClickedCommand = new ExtendedCommand(LandingPageClicked);
            ToggleAllNotificationsCommand = new ExtendedCommand(AllNotificationsToggled);
            CustomHomePageSelectedCommand = new Command<BaseMainMenuItemViewModel>(CustomHomePageSelected);

            CompanyResults = new SmartCollection<TrimmedCompany>();
            EmployeeList = new SmartCollection<EmployeeListItem>();
            LandingPages = new SmartCollection<BaseMainMenuItemViewModel>();
            // Gives the diagnostics section and NotificationsDiagnosticsCanExecute an object to
            // read before any run. A run replaces it with one created with true.
            Diagnostics = PushNotificationDiagnostics.Create(this.appService.AppName, false);
            CanViewSwitchUsers = PermissionService.HavePermissionOriginalUser(Permissions.SwitchUsers);

            // Runs outside the try below, so a failure while loading landing pages is not logged
            // by this constructor's handler.
            LoadLandingPageOptions();


            // A failure here, such as a missing current user, is logged instead of thrown. The
            // page still builds, with HasCompanies false.
            try
            {
                LandscapeEnabled = persistenceService.RetrieveRotationEnabled();

                companyListOriginal = ClientService.CurrentUser.CompanyList;

                // A null list compares false through the null-conditional, so HasCompanies stays
                // false and the company section cannot expand.
                if (companyListOriginal?.Count > 0)
                {
                    HasCompanies = true;
                }


                CompanyResults.Reset(companyListOriginal);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    e,
                    Logger.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "initialize the settings page"),
                    true));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The IsDisposed guard keeps the release from running twice. Setting SelectedCompany to
        /// null also runs CompanySelected, which does no switching for a null company and clears
        /// IsLoadingData.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    companyListOriginal?.Dispose();
                    CompanyResults?.Dispose();
                    Diagnostics?.Dispose();

                    Diagnostics = null;
                    companyListOriginal = null;
                    CompanyResults = null;
                    SelectedCompany = null;
                    SearchButtonClickedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs each time the page is initialized. It collapses the sections, rebuilds the
        /// notification list from the current subscriber, then waits for the employee list.
        /// IsLoadingData covers the whole sequence, and the method returns true.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            IsLoadingData = true;

            // Starts from an empty list so that a user without a subscriber does not see entries
            // left from an earlier initialization.
            NotificationList = new List<NotificationSubscription>();
            NotificationsExpanded = false;
            LandingPageExpanded = false;
            CompaniesExpanded = false;

            // Copies the subscriber's subscriptions into NotificationList. It returns without
            // changes when there is no subscriber.
            GetCurrentUserSubscriptions();

            if (HasNotifications)
            {
                GetCurrentUserSubscriptions();
            }

            // LoadEmployeeList catches its own exceptions, so a failed employee fetch does not
            // stop IsLoadingData from being cleared.
            await LoadEmployeeList();

            IsLoadingData = false;

            return true;
        }

        protected override void Subscribe()
        {
            // Unsubscribing first keeps a single MessagingCenter registration for this instance
            // when Subscribe is called again.
            Unsubscribe();
            base.Subscribe();

            MessagingCenter.Subscribe<PushNotificationMessage>(this, PushNotificationMessage.StaticMessageName, message =>
            {
                // -1 is the EventTypeId that NotificationsDiagnosticsClicked puts on its test
                // notification. A NotificationsEnabled message carrying it marks the test as
                // received and re-evaluates the diagnostics button.
                if (message.PushNotification?.EventTypeId == -1 && message.EventType == PushNotificationMessage.EventTypes.NotificationsEnabled)
                {
                    ThreadHelper.InvokeOnMainThread(() =>
                    {
                        Diagnostics.TestNotification.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Success;
                        Diagnostics.TestNotification.Details = string.Empty;
                        NotificationsDiagnosticsCommand.ChangeCanExecute();
                    }, 1000); // 1 second (in ms) delay
                }
                else if (message.EventType == PushNotificationMessage.EventTypes.NotificationSubscriberUpdated)
                {
                    // Another part of the app changed the subscriber. The handler re-reads it from
                    // the current user, raising the dependent properties, then rebuilds
                    // NotificationList from it.
                    ThreadHelper.InvokeOnMainThread(() =>
                    {
                        CurrentSubscriber = ClientService.CurrentUser?.NotificationSubscriber;
                        RefreshCurrentUserSubscriptions();
                    }, 0); // 0 second delay
                }
            });
        }

        protected override void Unsubscribe()
        {
            // Removes the handler registered in Subscribe, so this instance stops reacting to push
            // notification messages.
            MessagingCenter.Unsubscribe<PushNotificationMessage>(this, PushNotificationMessage.StaticMessageName);
            base.Unsubscribe();
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Set after the base call. From here on, binding writes to the company, employee,
            // biometrics and toggle-all members are treated as user actions.
            isUserInterfaceInitialized = true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For managers, takes the main menu items marked for display and drops the one whose name
        /// is LOGOUT in any casing. It then marks the saved landing page.
        /// </summary>
        private void LoadLandingPageOptions()
        {
            if (UserRules.IsManager())
            {
                var navigationService = FreshMvvm.FreshIOC.Container.Resolve<INavigationService>();
                var result = navigationService.GetMainMenuItems();

                LandingPages.Reset(result.Where(x => x.ShouldDisplay && x.DisplayName.ToUpper() != "LOGOUT"));

                SetSelectedLandingPage();
            }
        }

        private void SetSelectedLandingPage()
        {
            // Every flag is cleared first, so at most one page stays marked after a new selection.
            foreach (var page in LandingPages)
            {
                page.IsLandingPage = false;
            }

            var landingPage = persistenceService.RetrieveCustomHomePage();

            if (!String.IsNullOrEmpty(landingPage))
            {
                // The saved name must match DisplayName exactly, including case.
                var savedLandingPage = LandingPages.FirstOrDefault(x => x.DisplayName == landingPage);

                if (savedLandingPage != null)
                {
                    savedLandingPage.IsLandingPage = true;
                }
                else
                {
                    // A saved page that is no longer in the menu falls back to the item named
                    // HOME. For example, a saved "Reports" that managers no longer see marks Home.
                    LandingPages.FirstOrDefault(x => x.DisplayName.ToUpper() == "HOME").IsLandingPage = true;
                }
            }
            else
            {
                LandingPages.FirstOrDefault(x => x.DisplayName.ToUpper() == "HOME").IsLandingPage = true;
            }
        }

        /// <summary>
        /// Shows a confirmation whose text depends on ShouldRemovedUnsavedVideos, then clears
        /// storage with that same flag. Full success shows nothing further; only failure or partial
        /// removal produce an alert.
        /// </summary>
        private void ClearVideoStorage()
        {
            string logoutMsg = "By proceeding you will remove all saved videos (uploaded) from app storage. These will be available for download if you need them in the future.";

            if (ShouldRemovedUnsavedVideos)
            {
                logoutMsg = "By proceeding you will remove all videos from app storage. Videos that were previously saved (uploaded) will be available for download if you need them in the future." + Environment.NewLine + Environment.NewLine + "WARNING: Any unsaved videos will not be recoverable.";
            }

            DisplayConfirmation(
                "Clear Video Storage",
                logoutMsg,
                async (confirmed) =>
                {
                    if (confirmed)
                    {
                        // The flag is read again inside the callback, so a change made while the
                        // dialog is open is the one that gets applied.
                        this.IsLoadingData = true;
                        var result = await this.mediaService.ClearVideoStorage(this.ShouldRemovedUnsavedVideos);
                        this.IsLoadingData = false;

                        if (!result.Success)
                        {
                            this.DisplayAlert("Clear Video Storage", "The action failed to complete successfully.", 0, null, "OK");
                        }
                        else if (result.ErrorCount > 0)
                        {
                            this.DisplayAlert("Clear Video Storage", $"The action completed successfully but not all videos were able to be removed. {result.DeletedCount} out of {result.TotalFiles} were removed successfully.", 0, null, "OK");
                        }
                    }
                }, "CLEAR", "CANCEL");
        }

        /// <summary>
        /// This is async void, so every failure must be caught here. It copies the toggled value
        /// onto list items of the same EventType, recomputes IncludeAll and saves the subscriber.
        /// </summary>
        private async void SwitchToggled(NotificationSubscription obj)
        {
            IsLoadingData = true;
            try
            {
                foreach (var item in NotificationList)
                {
                    if (item.EventType.Equals(obj.EventType) && item.Include != obj.Include)
                    {
                        item.Include = obj.Include;
                    }
                }

                var results = NotificationList.Where(x => x.Include).Count();
                // For example, 17 switched on sets IncludeAll true, and 16 sets it false. While
                // IsLoadingData is true, AllNotificationsToggled returns at once, so changing
                // IncludeAll here does not flip every switch.
                if (results == Max_Number_Notifications)
                {
                    IncludeAll = true;
                }
                else
                {
                    IncludeAll = false;
                }

                await UpdateNotificationSubscriber();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(SwitchToggled))));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Ignored while another update is running or before the view has appeared.
        /// </summary>
        private async void AllNotificationsToggled(object obj)
        {
            if (IsLoadingData || !isUserInterfaceInitialized)
            {
                return;
            }

            IsLoadingData = true;
            try
            {
                // The four branches reduce to copying IncludeAll onto every item. The count of
                // included items does not change the outcome: true switches all on and false
                // switches all off.
                if (NotificationList.Where(x => x.Include).Count() == Max_Number_Notifications && IncludeAll)
                {
                    foreach (var item in NotificationList)
                    {
                        item.Include = true;
                    }
                }
                else if (NotificationList.Where(x => x.Include).Count() == Max_Number_Notifications && !IncludeAll)
                {
                    foreach (var item in NotificationList)
                    {
                        item.Include = false;
                    }
                }
                else if (NotificationList.Where(x => x.Include).Count() != Max_Number_Notifications && IncludeAll)
                {
                    foreach (var item in NotificationList)
                    {
                        item.Include = true;
                    }
                }
                else
                {
                    foreach (var item in NotificationList)
                    {
                        item.Include = false;
                    }
                }

                // A new list holding the same items is assigned so the setter raises change and
                // the view rebinds the switches.
                NotificationList = new List<NotificationSubscription>(NotificationList);

                await UpdateNotificationSubscriber();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(AllNotificationsToggled))));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Fills both the unfiltered list and the displayed one from a single GET. A null result
        /// leaves both lists as they were.
        /// </summary>
        private async Task LoadEmployeeList()
        {
            if (this.CanViewSwitchUsers)
            {
                try
                {
                    var result = await this.employeeListEndpoint.GetAsync();
                    if (result != null && result.Results != null)
                    {
                        this.OriginalEmployeeList = result.Results.ToList();
                        this.EmployeeList.Reset(this.OriginalEmployeeList);
                    }
                }
                catch (Exception)
                {
                    // just won't show the employee list for some reason...
                }
            }

        }

        private void SearchList()
        {
            // Without a company list there is nothing to filter, and CompanyResults is left
            // unchanged.
            if (companyListOriginal != null)
            {
                // A null search becomes empty, and Contains("") matches every company. Names match
                // case-insensitively, while the Id matches as a substring. For example, "12"
                // matches Id 3125.
                var search = SearchString ?? string.Empty;
                CompanyResults.Reset(companyListOriginal.Where(x =>
                    x.Name.ToLower().Contains(search.ToLower()) || x.Id.ToString().Contains(search)
                ));
            }
        }

        private void EmployeeSearch()
        {
            // Same filtering as SearchList, applied to originalEmployeeList and written into
            // EmployeeList.
            if (originalEmployeeList != null)
            {
                var search = EmployeeSearchString ?? string.Empty;
                EmployeeList.Reset(originalEmployeeList.Where(x =>
                    x.Name.ToLower().Contains(search.ToLower()) || x.Id.ToString().Contains(search)
                ));
            }
        }

        private void NotificationsClicked()
        {
            // Reads the getter, which folds in HasNotifications. With no subscriber, every toggle
            // stores true and the section stays collapsed.
            NotificationsExpanded = !NotificationsExpanded;
        }

        /// <summary>
        /// Runs a staged check: app subscriptions, device notification settings, then a test send
        /// through the server. Each stage sets one Diagnostics result. The received or timed-out
        /// outcome of the test is settled later by the Subscribe handler or the timer. Errors are
        /// logged with friendlyErrorMessage, and the finally block re-evaluates the button and logs
        /// the results.
        /// </summary>
        private async void NotificationsDiagnosticsClicked()
        {
            Guid runId;
            // Default text for LogException. It is replaced by the server's friendly text when the
            // server supplies one.
            string friendlyErrorMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "run the push notifications diagnostics");
            try
            {
                // this both makes the update of the fields smoother, and also gives the user time to read the field and see what we are currently doing
                int fakeRunningDelay = 1000; // 1 second (in ms)
                string inconclusiveResults = "The results of this test are inconclusive due to other issues.";
                string tryAgainLater = "Please try again later or contact support if the issue persists.";
                string unknownErrorMessage = "There was an unknown server-side exception while trying to run the push notifications diagnostics.";
                // Seconds before the timer below checks whether the test notification has arrived.
                int testNotificationTimeout = 15; // 15 second timeout

                if (testNotificationsSent == MAX_TEST_NOTIFICATIONS)
                {
                    DisplayAlert(
                        "Push Notifications Diagnostics",
                        "You have exceeded the max allowable diagnostics attempts. Please try again later or contact support.",
                        0,
                        null,
                        "OK");
                    return;
                }

                // A fresh run gets a new Id and its processing state. ChangeCanExecute disables
                // the button for the duration.
                Diagnostics = PushNotificationDiagnostics.Create(appService.AppName, true);
                NotificationsDiagnosticsCommand.ChangeCanExecute();
                await Task.Delay(fakeRunningDelay); // just make the app not seem so spastic; user needs time to read things

                // app settings success should show if they selected at least 1 push notification type
                if (NotificationList.Any(n => n.Include))
                {
                    Diagnostics.AppSettings.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Success;
                }
                else
                {
                    Diagnostics.AppSettings.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Failed;
                    Diagnostics.AppSettings.Details = "You have not chosen any notification types to receive. To receive actual notifications choose at least one notification type above by toggling the switch. If the notification types list is empty then please logout and log back in.";
                }

                // When device notifications are off, the remaining two stages are marked
                // Inconclusive and the method returns. The finally block still runs, and the
                // attempt does not count toward the limit.
                if (await pushNotificationService.IsEnabledInSettings())
                {
                    Diagnostics.DeviceSettings.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Success;
                }
                else
                {
                    Diagnostics.DeviceSettings.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Failed;
                    string deviceSettingsDetails = $"Notifications are disabled. To receive notifications, you will need to enable notifications for {appService.AppName} in your {DeviceUtility.GetPlatformDeviceType()} settings.";
                    // On Android the message speaks of background notifications being disabled
                    // instead.
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        deviceSettingsDetails = $"Background Notifications are disabled. To receive background notifications, you will need to enable notifications for {appService.AppName} in your {DeviceUtility.GetPlatformDeviceType()} settings. Otherwise, you will not receive notifications when the application is in the background or not running.";
                    }
                    Diagnostics.DeviceSettings.Details = deviceSettingsDetails;

                    Diagnostics.TokenRegistration.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Inconclusive;
                    Diagnostics.TokenRegistration.Details = inconclusiveResults;

                    Diagnostics.TestNotification.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Inconclusive;
                    Diagnostics.TestNotification.Details = inconclusiveResults;
                    return; // can't do anything without device notifications enabled so exit now
                }

                // The query's Method travels with the POST below and asks the diagnostics endpoint
                // to send a notification.
                var query = new NotificationsDiagnosticsQuery { Method = NotificationsDiagnosticsQuery.Methods.SendNotification };
                // EventTypeId -1 lets the Subscribe handler recognise this notification when it
                // arrives.
                var pushNotification = new PushNotification
                {
                    Title = $"Background Notification",
                    Body = $"This is what a push notification will look like from {appService.AppName} when the application is in the background or not running.",
                    Badge = 0,
                    Sound = PushNotification.DEFAULT_VALUE,
                    Navigation = PushNotification.DEFAULT_VALUE,
                    Parameter = string.Empty,
                    EventTypeId = -1
                };
                // The test is addressed to the device id and token held by the current subscriber.
                var request = new SendNotificationRequest()
                {
                    AppId = appService.NotificationsAppId,
                    Platform = CrossDeviceInfo.Current.Platform,
                    DeviceId = CurrentSubscriber.DeviceId,
                    Token = CurrentSubscriber.Token,
                    PushNotification = pushNotification
                };
                var response = await notificationsDiagnosticsEndpoint.PostAsync<SendNotificationResponse, SendNotificationRequest>(request, query: query);

                // test would fail if there was a server-side exception (but the test itself did not fail)
                if (response?.Success != true || response.Result == null)
                {
                    Diagnostics.TokenRegistration.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Inconclusive;
                    Diagnostics.TokenRegistration.Details = inconclusiveResults;

                    Diagnostics.TestNotification.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Failed;
                    Diagnostics.TestNotification.Details = tryAgainLater;

                    // The statuses are already set. Throwing routes to the catch below, which logs
                    // the exception and uses the generic friendly message.
                    throw new Exception(unknownErrorMessage);
                }

                var result = response.Result;
                if (!result.Success)
                {
                    // When the server supplies friendly text, it becomes the message LogException
                    // shows.
                    friendlyErrorMessage = result.FriendlyErrorText ?? friendlyErrorMessage;
                    if (result.ErrorCode == 1) // 1 = The registration token is not a valid registration token
                    {
                        Diagnostics.TokenRegistration.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Failed;
                        Diagnostics.TokenRegistration.Details = "There seems to be an issue with the registration token. Please close and restart the application to correct the issue. If that does not work then you may need to uninstall and reinstall the application.";

                        Diagnostics.TestNotification.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Inconclusive;
                        Diagnostics.TestNotification.Details = inconclusiveResults;
                    }
                    else
                    {
                        Diagnostics.TokenRegistration.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Inconclusive;
                        Diagnostics.TokenRegistration.Details = inconclusiveResults;

                        Diagnostics.TestNotification.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Failed;
                        Diagnostics.TestNotification.Details = tryAgainLater;
                    }

                    // The logged text prefers the server's technical ErrorText, then its friendly
                    // text, then the generic unknown-error message.
                    throw new Exception(result.ErrorText ?? result.FriendlyErrorText ?? unknownErrorMessage);
                }

                // if we got this far then push notification token registration success
                // but we are waiting for a push notification event to determine if the end-to-end process experienced any issues
                testNotificationsSent++;
                // The test notification result is left in its current state for the Subscribe
                // handler or the timer below to settle.
                Diagnostics.TokenRegistration.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Success;
                Diagnostics.TestNotification.Details = "The test notification was successfully sent and you should be receiving it shortly.";
                // Captured so the timer can tell whether a later run has replaced Diagnostics.
                runId = Diagnostics.Id;

                // let the user know the test may have timed out
                Device.StartTimer(TimeSpan.FromSeconds(testNotificationTimeout), () =>
                {
                    // Dispose nulls Diagnostics, so a timer firing after disposal stops here.
                    if (Diagnostics?.TestNotification == null)
                    {
                        return false;
                    }

                    if (Diagnostics.Id != runId)
                    {
                        return false;
                    }

                    // Only a test still Running becomes a Warning. For example, if the
                    // notification arrives at 5 s, the handler marks Success at about 6 s and this
                    // check at 15 s changes nothing.
                    if (Diagnostics.TestNotification.ResultType == PushNotificationDiagnostics.Result.ResultTypes.Running)
                    {
                        string pushNotificationService = (Device.RuntimePlatform == Device.iOS) ? "Apple Push Notification Service (APNS)" : "Google Firebase Cloud Messaging (FCM)";
                        Diagnostics.TestNotification.ResultType = PushNotificationDiagnostics.Result.ResultTypes.Warning;
                        Diagnostics.TestNotification.Details = $"{pushNotificationService} subscribes to a best-effort delivery policy, meaning delivery is not guaranteed. While the push notification was successfully sent it is either delayed or will not be processed due to excessive volume.";
                    }

                    NotificationsDiagnosticsCommand.ChangeCanExecute();
                    // Returning false makes StartTimer fire this callback only once.
                    return false; // don't repeat
                });
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    e,
                    Logger.CallerFullName(GetType(), nameof(NotificationsDiagnosticsClicked)),
                    friendlyErrorMessage,
                    true));
            }
            finally
            {
                NotificationsDiagnosticsCommand.ChangeCanExecute(); // update button display since this is processing finally finished

                // log Custom Event for Analytics
                // - Diagnostics results logged to select App Center API operations/analytics
                // - This is largely for statistics reasons, but can also help support
                Logger.LogEvent(new PushNotificationEventLoggingInfo(PushNotificationEventLoggingInfo.EventTypes.Diagnostics) { DiagnosticsResults = Diagnostics.LogValue });
            }
        }

        private bool NotificationsDiagnosticsCanExecute()
        {
            // Disables the diagnostics button while a run reports IsProcessing.
            return !Diagnostics.IsProcessing;
        }

        private void DeviceSettingsClicked()
        {
            // Lets the user act on the device-settings failure shown by the diagnostics run.
            appService.OpenDeviceSettings();
        }

        private void ChangeCompaniesClicked()
        {
            CompaniesExpanded = !CompaniesExpanded;
        }

        private void ChangeEmployeeClicked()
        {
            EmployeesExpanded = !EmployeesExpanded;
        }

        private void LandingPageClicked()
        {
            LandingPageExpanded = !LandingPageExpanded;
        }

        private async Task CompanySelected()
        {
            // Ignores assignments made by bindings before the view appears, so restoring a
            // selection does not switch companies.
            if (isUserInterfaceInitialized == false)
            {
                return;
            }

            try
            {
                if (SelectedCompany != null)
                {
                    IsLoadingData = true;

                    // The analytics user is reset before the company ids change.
                    amplitudeService.ResetUser();

                    // The new company and child ids are written onto the current user first,
                    // because UpdateUserAsync sends the updated user.
                    ClientService.CurrentUser.CurrentCompanyId = SelectedCompany.Id;
                    ClientService.CurrentUser.CurrentChildCompanyId = SelectedCompany.ChildId;

                    var result = await ClientService.UpdateUserAsync();

                    // Have to make sure we're actually changing users here otherwise we empty out the user and don't navigate anywhere.
                    if (result?.IsAuthorized == true)
                    {
                        // Security state, the analytics event and navigation only follow an
                        // authorized result. Navigation goes home first, then to the custom
                        // landing page.
                        await securityService.CompanyChanged(ClientService.CurrentUser.UserId, ClientService.CurrentUser.CurrentCompanyId, ClientService.CurrentUser.CurrentChildCompanyId);

                        Logger.LogEvent(SecurityEventLoggingInfo.CreateAppCenterEvent(SecurityEventLoggingInfo.ActionTypes.ChangeUser));

                        await NavigationService.GoToHome();

                        await NavigationService.GoToCustomLandingPage();
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    e,
                    Logger.CallerFullName(GetType(), nameof(CompanySelected)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the user"),
                    true));
            }
            finally
            {
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Same flow as CompanySelected, but it changes CurrentUserId to the chosen employee
        /// instead of the company ids.
        /// </summary>
        private async Task EmployeeSelected()
        {
            if (isUserInterfaceInitialized == false)
            {
                return;
            }

            try
            {
                if (this.SelectedEmployee != null)
                {
                    IsLoadingData = true;
                    ClientService.CurrentUser.CurrentUserId = this.SelectedEmployee.Id;

                    var result = await ClientService.UpdateUserAsync();

                    // Have to make sure we're actually changing users here otherwise we empty out the user and don't navigate anywhere.
                    if (result?.IsAuthorized == true)
                    {
                        await securityService.CompanyChanged(ClientService.CurrentUser.UserId, ClientService.CurrentUser.CurrentCompanyId, ClientService.CurrentUser.CurrentChildCompanyId);

                        Logger.LogEvent(SecurityEventLoggingInfo.CreateAppCenterEvent(SecurityEventLoggingInfo.ActionTypes.ChangeUser));

                        await NavigationService.GoToHome();

                        await NavigationService.GoToCustomLandingPage();
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    e,
                    Logger.CallerFullName(GetType(), nameof(EmployeeSelected)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the user"),
                    true));
            }
            finally
            {
                this.IsLoadingData = false;
            }
        }

        public void RefreshCurrentUserSubscriptions()
        {
            // Wraps GetCurrentUserSubscriptions with the loading indicator. It is used by the
            // subscriber-updated message handler.
            IsLoadingData = true;
            GetCurrentUserSubscriptions();
            IsLoadingData = false;
        }

        public void GetCurrentUserSubscriptions()
        {
            // A user without a subscriber keeps whatever NotificationList already holds.
            if (CurrentSubscriber == null || !HasNotifications)
            {
                return;
            }

            // A new list is built, so adding or removing entries does not affect the subscriber's
            // list until UpdateNotificationSubscriber. The items themselves are shared between the
            // two lists.
            NotificationList = new List<NotificationSubscription>(CurrentSubscriber.Subscriptions);
            var results = CurrentSubscriber.Subscriptions.Where(x => x.Include).Count();
            // Only sets IncludeAll to true, when the count reaches Max_Number_Notifications.
            if (results == Max_Number_Notifications)
            {
                IncludeAll = true;
            }
        }

        /// <summary>
        /// Does nothing without a subscriber. It writes NotificationList onto the subscriber in
        /// place, PUTs it, and adopts the server's copy through CurrentSubscriber when one comes
        /// back. Exceptions reach the callers, both of which catch and log them.
        /// </summary>
        public async Task UpdateNotificationSubscriber()
        {
            if (CurrentSubscriber == null)
            {
                return;
            }

            var notificationSubscriber = CurrentSubscriber;

            notificationSubscriber.Subscriptions = NotificationList;

            var result = await notificationSubscriberEndpoint.PutAsync(notificationSubscriber);

            if (result.Result != null)
            {
                CurrentSubscriber = result.Result;
            }
        }

        public void UpdateLandscapeMode(bool landscapeEnabled)
        {
            // The setting is saved before the orientation is applied, so it survives even if
            // applying it fails.
            persistenceService.SaveRotationEnabled(landscapeEnabled);
            if (landscapeEnabled)
            {
                // Enabled calls ResetDeviceOrientation; disabled pins the screen to Portrait.
                deviceOrientation.ResetDeviceOrientation();
            }
            else
            {
                deviceOrientation.SetDeviceOrientation(DeviceOrientations.Portrait);
            }
        }

        /// <summary>
        /// Selecting a page other than Home stores its name and re-marks the list. For example,
        /// choosing "Reports" saves "Reports" and leaves only that page marked.
        /// </summary>
        private void CustomHomePageSelected(BaseMainMenuItemViewModel selectedPage)
        {
            if (selectedPage != null)
            {
                // Home is the default, so no custom home page is stored
                if (selectedPage.DisplayName == "Home")
                {
                    persistenceService.ClearCustomHomePage();
                }
                else
                {
                    persistenceService.SaveCustomHomePage(selectedPage.DisplayName);
                    SetSelectedLandingPage();
                }
            }
        }

        #endregion

        /// <summary>
        /// Number of included subscriptions that counts as "all". With 17, IncludeAll becomes true
        /// only when 17 items have Include set.
        /// </summary>
        private static int Max_Number_Notifications = 17;
    }
}
