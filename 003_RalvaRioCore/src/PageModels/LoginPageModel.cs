/*
 * Runs the login screen, covering password login, SSO login by standard web flow or with
 * biometrics, automatic re-login of a remembered or biometrics-saved user, and a hidden
 * demo-environment switch. Button commands lead to Login or to the SSO path. Login calls
 * ClientService.LoginAsync, navigates to home and then to the custom landing page, and finally
 * stores biometrics credentials. On initialization, CheckSavedUser runs after a delay and either
 * re-authorizes a remembered user or unlocks saved biometrics credentials; both routes end in
 * ReAuthUser. Biometrics SSO only sets SsoUrl, and its result later arrives as an SSOMessage
 * through MessagingCenter, where SSOLogin uses the ssoEnviron and SsoCompanyName captured
 * beforehand.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Models.Security;
using static RalvaRio.Util.Models.Security.Biometrics;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Page model class for the <c>LoginPage</c>
    /// </summary>
    /// <seealso cref="DataAwarePageModel"/>
    public class LoginPageModel : DataAwarePageModel
    {
        #region Private Fields
        private string userName;
        private string password;
        private bool rememberPassword;
        private string serviceEnvironment;
        private bool environmentSelectorVisible;
        /// <summary>
        /// Counts logo taps since the page last appeared; ViewIsAppearing and ExitDemoModeClicked
        /// both reset it to zero.
        /// </summary>
        private int logoClickCount;
        private bool exitDemoVisible;

        private readonly IAppService appService;
        private readonly ISecurityService securityService;
        private readonly IAmplitudeService amplitudeService;
        private readonly IPersistenceService persistenceService;

        /// <summary>
        /// Kept lowercase because the SsoCompanyName setter lowercases whatever it stores.
        /// </summary>
        private const string braneRenCompanyName = "braneren";

        /// <summary>
        /// Stops a repeated Subscribe call from registering a second MessagingCenter handler.
        /// Unsubscribe clears it so the next Subscribe registers again.
        /// </summary>
        private bool isSubscribed = false;

        private string ssoCompanyName;
        /// <summary>
        /// Environment captured when biometrics SSO starts. SSOLogin reads it later, because the
        /// authorizing message arrives asynchronously after the page has handed off SsoUrl.
        /// </summary>
        private string ssoEnviron;
        /// <summary>
        /// Holds either the tenant login URL from GetSsoUrl or the tenant logout URL from
        /// GetSsoLogoutUrl, exposed with change notification through SsoUrl.
        /// </summary>
        private string ssoUrl;

        /// <summary>
        /// Passed unchanged to LoginAsync in Login. ViewIsAppearing resets it to null each time the
        /// page shows.
        /// </summary>
        private bool? hasPremium = null;
        #endregion

        #region Bindable Properties
        /// <summary>
        /// Gets and sets a flag to indicate whether to unsubscribe when this page model is disappearing.
        /// </summary>
        public override bool UnregisterUnsubscribeOnDisappearing { get { return false; } }

        /// <summary>
        /// Selectable service base URLs, filled in the constructor; the default base URL is
        /// appended if it is not already in the list.
        /// </summary>
        public SmartCollection<string> Environments { get; }

        public bool EnvironmentSelectorVisible
        {
            get => environmentSelectorVisible;
            set
            {
                environmentSelectorVisible = value;
                RaisePropertyChanged(nameof(EnvironmentSelectorVisible));
            }
        }

        public bool ExitDemoVisible
        {
            get => exitDemoVisible;
            set
            {
                exitDemoVisible = value;
                RaisePropertyChanged(nameof(ExitDemoVisible));
            }
        }

        /// <summary>
        /// Chosen base URL. It only reaches a login call when GetSelectedEnviron returns it, which
        /// requires the selector or the exit-demo option to be visible.
        /// </summary>
        public string ServiceEnvironment
        {
            get => serviceEnvironment;
            set
            {
                serviceEnvironment = value;
                RaisePropertyChanged(nameof(ServiceEnvironment));
            }
        }
        /// <summary>
        /// Gets and sets a command for handling a login button clicked event
        /// </summary>
        public ICommand LoginClickedCommand { get; set; }

        /// <summary>
        /// Gets and sets a command for handling a logo clicked event
        /// </summary>
        public ICommand LogoClickedCommand { get; set; }

        /// <summary>
        /// Gets and sets a command for handling when BraneRen SSO option is clicked
        /// </summary>
        public ICommand BraneRenSsoCommand { get; set; }

        /// <summary>
        /// Gets and sets a command for exiting demo service environment
        /// </summary>
        public ICommand ExitDemoModeCommand { get; set; }
        
        /// <summary>
        /// Gets and sets a command for handling a forgot password clicked event
        /// </summary>
        public ICommand ForgotPasswordClickedCommand { get; set; }

        /// <summary>
        /// Gets and sets the username for the login attempt
        /// </summary>
        public string UserName
        {
            get => userName;
            set
            {
                userName = value;
                RaisePropertyChanged(nameof(UserName));
            }
        }

        /// <summary>
        /// Gets and sets the password for the login attempt
        /// </summary>
        public string Password
        {
            get => password;
            set
            {
                password = value;
                RaisePropertyChanged(nameof(Password));
            }
        }

        /// <summary>
        /// Gets and sets a flag that indicates whether to remember password 
        /// for automated 'remember me' login
        /// </summary>
        public bool RememberPassword
        {
            get => rememberPassword;
            set
            {
                rememberPassword = value;
                RaisePropertyChanged(nameof(RememberPassword));
            }
        }

        public string SsoCompanyName
        {
            get => ssoCompanyName;
            set
            {
                // Stored lowercase, and null stays null, so a tenant taken from a typed username
                // in ShouldRedirectToSSO is kept in lowercase.
                ssoCompanyName = value?.ToLower();
                RaisePropertyChanged(nameof(SsoCompanyName));
            }
        }

        public string SsoUrl
        {
            get => ssoUrl;
            set
            {
                ssoUrl = value;
                RaisePropertyChanged(nameof(SsoUrl));
            }
        }

        public bool? HasPremium
        {
            get => hasPremium;
            set
            {
                hasPremium = value;
                RaisePropertyChanged(nameof(HasPremium));
            }
        }

        /// <summary>
        /// In landscape it returns CurrentWidth instead of CurrentHeight. It has no backing field,
        /// so LayoutChanged raises its change notification.
        /// </summary>
        public double ContentHeight
            => ServiceHelper.DeviceOrientation.GetDeviceOrientation() == DeviceOrientations.Landscape ?
                CurrentWidth :
                CurrentHeight;

        private double loginFormWidth;
        public double LoginFormWidth
        {
            get => loginFormWidth;
            set
            {
                loginFormWidth = value;
                RaisePropertyChanged(nameof(LoginFormWidth));
            }
        }

        /// <summary>
        /// Computed top margin for the login form. The ZalmeToSyreLin theme returns a zero margin
        /// straight away, with no landscape adjustment. Otherwise the value depends on idiom and
        /// platform: Android tablet 72, iOS tablet 60, Android phone 132, iOS phone 92, and any
        /// other combination 0.
        /// </summary>
        public Thickness LoginFormMargin 
        {
            get
            {
                Thickness loginFormMargin = new Thickness(0);
                if (CurrentTheme == Constants.AppThemes.ThemeTypes.ZalmeToSyreLin) return loginFormMargin;

#nullable enable
                if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.Tablet)
                {
                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android) loginFormMargin = new Thickness(0, 72, 0, 0);
                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS) loginFormMargin = new Thickness(0, 60, 0, 0);
                }

                if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.Phone)
                {
                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android) loginFormMargin = new Thickness(0, 132, 0, 0);
                    if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS) loginFormMargin = new Thickness(0, 92, 0, 0);
                }
#nullable disable

                // Thickness is a struct held in a local, so Top can be changed in place. For
                // example, an Android phone in landscape gets 132 - 52 = 80.
                if (ServiceHelper.DeviceOrientation.GetDeviceOrientation() == DeviceOrientations.Landscape) loginFormMargin.Top -= 52;

                return loginFormMargin;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for setting the passed dependencies and initializing some fields. 
        /// </summary>
        /// <param name="appService">app service</param>
        /// <param name="securityService">security service</param>
        /// <param name="amplitudeService">amplitude service</param>
        /// <param name="persistenceService">persistence service</param>
        public LoginPageModel(IAppService appService, ISecurityService securityService, IAmplitudeService amplitudeService, IPersistenceService persistenceService)
        {
            this.appService = appService;
            this.securityService = securityService;
            this.amplitudeService = amplitudeService;
            this.persistenceService = persistenceService;

            // Initialize commands
            LoginClickedCommand = new ExtendedCommand(LoginClicked);
            LogoClickedCommand = new ExtendedCommand(LogoClicked);
            BraneRenSsoCommand = new ExtendedCommand(BraneRenSsoClicked);
            ExitDemoModeCommand = new ExtendedCommand(ExitDemoModeClicked);
            ForgotPasswordClickedCommand = new ExtendedCommand(ForgotPasswordClicked);

            // Starts from the client's default base URL. Environments is created after this
            // assignment, so setting the property does not depend on the list.
            ServiceEnvironment = ClientService.DefaultBaseUrl;
            Environments = new SmartCollection<string>();
            Environments.Reset(new[]
            {
                "https://qanext-mobile.dealer-crm.example/alnovia/api/",
                "https://stagingnext-mobile.dealer-crm.example/alnovia/api/",
                "https://qa-mobile.dealer-crm.example/alnovia/api/",
                "https://staging-mobile.dealer-crm.example/alnovia/api/",
                "https://mobile.dealer-crm.example/alnovia/api/",
                "https://staging-demo.dealer-crm.example/mobile/alnovia/api/",
                "https://demo.dealer-crm.example/mobile/alnovia/api/",
                "https://tpa-mobile.dealer-crm.example/alnovia/api/"
            });

            // Ensures the current default can be found in the list even when it differs from every
            // hard-coded entry.
            if (!Environments.Contains(ServiceEnvironment))
            {
                Environments.Add(ServiceEnvironment);
            }
        }
        #endregion  

        /// <summary>
        /// Resets the hidden-demo state and HasPremium on every appearance, so a page returned to
        /// from elsewhere starts with zero logo taps and both options hidden.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            logoClickCount = 0;
            EnvironmentSelectorVisible = false;
            ExitDemoVisible = false;

            HasPremium = null;
        }

        /// <summary>
        /// ContentHeight and LoginFormMargin are getters computed from size and orientation, so
        /// they are raised by hand whenever the layout changes.
        /// </summary>
        public override void LayoutChanged(double width, double height)
        {
            base.LayoutChanged(width, height);
            this.RaisePropertyChanged(() => ContentHeight);
            this.RaisePropertyChanged(() => LoginFormMargin);
        }

        #region Lifecycle Overrides

        /// <summary>
        /// Method for initializing service page models data
        /// </summary>
        /// <param name="initData">Initial data passed to the page model from <c>CreateAndBind</c> method, which is called
        /// by the navigation service whenever a page is created and attached to a page model. </param>
        /// <returns></returns>
        public override Task<bool> InitializeData(object initData)
        {
            // call check saved user on main thread due to in some instances the xamarin forms controls binded may not be visible
            // in time to catch this event making it appear the login screen loads then the saved user logs in. 
            // this call adds a little delay so while loading this appears to load quicker for the login then login with the saved user.
            ThreadHelper.InvokeOnMainThread(async () => { await CheckSavedUser(); }, 250);
            // Runs before the delayed CheckSavedUser fires. That check reads
            // ClientService.CurrentUser.RememberPassword, not this bound checkbox, so clearing the
            // checkbox here does not stop an automatic re-login.
            RememberPassword = false;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Clears the typed credentials whenever the page is returned to. When a ReturnArgs arrives
        /// with IsSsoLogout set, it drops the biometrics SSO state on NavigationService and points
        /// SsoUrl at the logout URL for the tenant still held in SsoCompanyName.
        /// </summary>
        public override Task<bool> ReturnData(object returnedData)
        {
            UserName = "";
            Password = "";

            if (returnedData is ReturnArgs args && args.IsSsoLogout)
            {
                NavigationService.IsUsingSsoBiometricsLogin = false;
                NavigationService.SsoTenant = null;

                SsoUrl = GetSsoLogoutUrl(SsoCompanyName);
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Method which override should implement subscribe to all the message events.
        /// </summary>
        protected override void Subscribe()
        {
            if (isSubscribed) return;

            isSubscribed = true;
            base.Subscribe();

            // The async handler is not awaited by MessagingCenter, so exceptions escaping
            // OnSSOMessageReceived are not observed here; SSOLogin catches its own.
            MessagingCenter.Subscribe<SSOMessage>(this, nameof(SSOMessage), async message => await OnSSOMessageReceived(message));
        }

        /// <summary>
        /// Dispatches on the event type. Authorized logs in with the token, and
        /// BiometricsNotSupported falls back to standard SSO. AuthorizationFailed shows one of two
        /// alerts depending on the issue type, and any other event type is ignored.
        /// </summary>
        private async Task OnSSOMessageReceived(SSOMessage message)
        {
            if (message.EventType == SSOMessage.EventTypes.Authorized)
            {
                await SSOLogin(message.Token);
            }
            else if (message.EventType == SSOMessage.EventTypes.AuthorizationFailed)
            {
                /// For SSO biometrics, failure is non-recoverable.
                /// If a timeout / connection issue occurs, user is redirected to standard SSO.
                /// If error occurs, something is wrong with the caller's implementation of the API and is not recoverable.

                if (message.Issue != SSOMessage.IssueTypes.Error)
                {
                    string bodyMessage = $"There was an issue while trying to perform the SSO login using {securityService.SupportedBiometricsDescription}. You will now be redirected to the standard SSO login page.";
                    // The fallback to standard SSO runs from the alert's onCancel callback, so it
                    // only starts after the user dismisses the alert.
                    DisplayAlert("Single Sign-On", bodyMessage, onCancel: async () => await SsoStandardAuth());
                }
                else
                {
                    // An issue of type Error only shows the friendly message; no redirect follows.
                    DisplayAlert("Single Sign-On", message.FriendlyErrorMessage);
                }
            }
            else if (message.EventType == SSOMessage.EventTypes.BiometricsNotSupported)
            {
                await SsoStandardAuth();
            }
        }

        /// <summary>
        /// Method which override should implement unsubscribe from the message events it subscribed to
        /// in the <c>Subscribe</c> method.
        /// </summary>
        protected override void Unsubscribe()
        {
            // The flag is cleared before unregistering so that a later Subscribe passes its guard
            // and registers again.
            isSubscribed = false;
            MessagingCenter.Unsubscribe<SSOMessage>(this, nameof(SSOMessage));

            base.Unsubscribe();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// If the stored user chose remember-password and the expiration is still in the future, it
        /// re-authorizes, but only when UserId is positive. A remembered user with UserId 0 or less
        /// gets no action. Without remember-password, or once it has expired, it tries the
        /// biometrics-saved user instead. Exceptions are logged, not shown.
        /// </summary>
        private async Task CheckSavedUser()
        {
            try
            {
                if (ClientService.CurrentUser.RememberPassword &&
                    ClientService.CurrentUser.RememberPasswordExpiration > DateTime.Now)
                {
                    if (ClientService.CurrentUser.UserId > 0)
                    {
                        // Deferred by 250 ms on the main thread, in the same way as the initial
                        // call from InitializeData.
                        ThreadHelper.InvokeOnMainThread(
                            async () => { await ReAuthUser(SecurityEventLoggingInfo.ActionTypes.PasswordBasedLoginCompleted); }, 250);
                    }
                }
                else
                {
                    await CheckBiometricsSavedUser();
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), null, false, 0, null));
            }
        }

        /// <summary>
        /// Copies the stored username and password into the bound fields, then calls
        /// ReauthorizeUserAsync. On success it logs the given security event, navigates to home and
        /// then to the custom landing page, and clears the fields. On failure no alert appears and
        /// the fields keep the stored values.
        /// </summary>
        private async Task ReAuthUser(SecurityEventLoggingInfo.ActionTypes securityEvent)
        {
            try
            {
                IsLoadingData = true;

                UserName = ClientService.CurrentUser.UserName;
                Password = ClientService.CurrentUser.Password;

                // A null result counts as failure through the null-conditional comparison with
                // true.
                if ((await ClientService.ReauthorizeUserAsync())?.IsAuthorized == true)
                {
                    Logger.LogEvent(SecurityEventLoggingInfo.CreateCombinedEvent(securityEvent));

                    await NavigationService.GoToHome();
                    await NavigationService.GoToCustomLandingPage();

                    UserName = "";
                    Password = "";
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()),
                             string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "re-authorize the user"), true, 0, null));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Returns true only when the setting is UseBiometrics and the security service returns
        /// non-null saved credentials. Any other setting skips the credentials lookup and returns
        /// false.
        /// </summary>
        private async Task<bool> CanCheckBiometricsSavedUser()
        {
            bool canCheckBiometricsSavedUser = false;
            bool isUsingBiometricsOption = securityService.BiometricsSetting == BiometricsSettingTypes.UseBiometrics;

            if (isUsingBiometricsOption)
            {
                canCheckBiometricsSavedUser = await securityService.GetBiometricsCredentials() != null;
            }

            return canCheckBiometricsSavedUser;
        }

        private async Task CheckBiometricsSavedUser()
        {
            try
            {
                if (!await CanCheckBiometricsSavedUser()) return;

                // Fetches the saved credentials a second time, after CanCheckBiometricsSavedUser
                // has already confirmed they exist, and wraps them in a decryption request.
                AuthRequest authRequest = AuthRequest.CreateForDecryption(await securityService.GetBiometricsCredentials());

                // Success copies the decrypted credentials and company ids into CurrentUser, then
                // re-authorizes on the main thread after 50 ms. Failed with LoginFailedNoResult
                // deletes the saved credentials and shows any friendly message. Every other status
                // or error code is ignored.
                await securityService.ConfirmBiometrics(authRequest, authResult =>
                {
                    if (authResult.StatusCode == AuthResult.StatusCodes.Success)
                    {
                        ThreadHelper.InvokeOnMainThread(
                            async () => {
                                // The assignments that follow write into CurrentUser, so a null
                                // user ends the callback.
                                if (ClientService.CurrentUser == null) return;

                                UserName = authResult.Credentials.UserName;
                                Password = authResult.Credentials.PlainPassword;
                                ClientService.CurrentUser.UserName = authResult.Credentials.UserName;
                                ClientService.CurrentUser.Password = authResult.Credentials.PlainPassword;
                                ClientService.CurrentUser.CurrentCompanyId = authResult.Credentials.CurrentCompanyId;
                                ClientService.CurrentUser.CurrentChildCompanyId = authResult.Credentials.CurrentChildCompanyId;
                                // Recomputes the expiry. With RememberPassword set it becomes now
                                // plus RememberPasswordExpirationInterval; otherwise it becomes
                                // DateTime.MinValue, which makes the next CheckSavedUser treat the
                                // remember-password login as expired.
                                ClientService.CurrentUser.RememberPasswordExpiration = ClientService.CurrentUser.RememberPassword ?
                                    DateTime.Now.Add(Util.Models.User.RememberPasswordExpirationInterval) :
                                    DateTime.MinValue;

                                await ReAuthUser(SecurityEventLoggingInfo.ActionTypes.BiometricsBasedLoginCompleted);
                            }, 50);
                    }
                    else if (authResult.StatusCode == AuthResult.StatusCodes.Failed)
                    {
                        if (authResult.ErrorCode == ErrorCodes.LoginFailedNoResult)
                        {
                            // Saved user biometrics credentials are invalid.
                            securityService.RemoveBiometricsCredentials();

                            if (!string.IsNullOrEmpty(authResult.FriendlyMessage))
                            {
                                DisplayAlert($"{securityService.SupportedBiometricsDescription} Login", authResult.FriendlyMessage);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()),
                             string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "re-authorize the user"), true, 0, null));
            }
        }

        /// <summary>
        /// First gives ShouldRedirectToSSO the chance to turn the tap into an SSO login. If
        /// biometrics can be used but the setting is still NotSet, it asks once and stores the
        /// answer, so later taps skip the prompt. Either answer then leads to Login.
        /// </summary>
        private async void LoginClicked()
        {
            if (ShouldRedirectToSSO())
            {
                return;
            }

            if (securityService.CanUseBiometrics && securityService.BiometricsSetting == BiometricsSettingTypes.NotSet)
            {
                DisplayConfirmation(
                    $"{securityService.SupportedBiometricsDescription} Available",
                    $"Would you like to enable {securityService.SupportedBiometricsDescription} for login? Please note that you may change this option later in the application settings.",
                    confirmed => {
                        securityService.BiometricsSetting = confirmed ? BiometricsSettingTypes.UseBiometrics : BiometricsSettingTypes.NoBiometrics;

                        // credentials saving is handed inside the Login method 
                        ThreadHelper.InvokeOnMainThread(async () => await Login(), 0);
                    });
            }
            else
            {                
                await Login();
            }
        }

        private async Task Login()
        {
            try
            {
                IsLoadingData = true;

                // Remember-password maps to DateTime.MaxValue, and no remember maps to
                // DateTime.MinValue. The UseBiometrics setting overrides both with now plus
                // RememberPasswordExpirationInterval.
                DateTime? expiration = RememberPassword ? DateTime.MaxValue : DateTime.MinValue;

                if (securityService.BiometricsSetting == BiometricsSettingTypes.UseBiometrics)
                {
                    expiration = DateTime.Now.Add(Util.Models.User.RememberPasswordExpirationInterval);
                }

                // GetSelectedEnviron returns null unless the selector or the exit-demo option is
                // visible.
                ClientAccessResult response = await ClientService.LoginAsync(UserName, Password, RememberPassword, expiration, GetSelectedEnviron(),
                    HasPremium); 

                if (response?.IsAuthorized == true)
                {
                    Logger.LogEvent(SecurityEventLoggingInfo.CreateCombinedEvent(SecurityEventLoggingInfo.ActionTypes.Login));

                    // A password login clears the SSO flags and tenant, so no SSO state from an
                    // earlier session stays on NavigationService.
                    NavigationService.IsUsingSsoStandardLogin = false;
                    NavigationService.IsUsingSsoBiometricsLogin = false;
                    NavigationService.SsoTenant = null;

                    await NavigationService.GoToHome();
                    await NavigationService.GoToCustomLandingPage();

                    // If user logs out and returns to login screen, fields should be clear.
                    UserName = "";
                    Password = "";

                    // Clearing the fields first does not affect saving, because SaveCredentials
                    // builds the credentials from ClientService.CurrentUser.
                    await SaveCredentials();
                }
                else
                {
                    // Both a null response and an unauthorized response end up here with the same
                    // generic message.
                    DisplayAlert("Authorization Failed", "There was an error processing your request. Please try again.");
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()),
                             string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "login"), true, 0, null));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Does nothing unless the setting is UseBiometrics. When it is, it builds credentials for
        /// encryption from the logged-in CurrentUser.
        /// </summary>
        private async Task SaveCredentials()
        {
            if (securityService.BiometricsSetting == BiometricsSettingTypes.UseBiometrics)
            {
                Credentials credentials = Credentials.CreateForEncryption(
                    ClientService.CurrentUser.UserId,
                    ClientService.CurrentUser.UserName,
                    ClientService.CurrentUser.Password,
                    ClientService.CurrentUser.CurrentCompanyId,
                    ClientService.CurrentUser.CurrentChildCompanyId);

                await SaveBiometricsCredentials(credentials);
            }
        }

        /// <summary>
        /// If the save reports Failed, any stored biometrics credentials are removed, so
        /// CanCheckBiometricsSavedUser returns false on the next start. A friendly message is shown
        /// if one is given. Exceptions are logged without an alert.
        /// </summary>
        private async Task SaveBiometricsCredentials(Credentials credentials)
        {
            try
            {
                await securityService.SaveBiometricsCredentials(credentials, authResult =>
                {
                    if (authResult.StatusCode == AuthResult.StatusCodes.Failed)
                    {
                        securityService.RemoveBiometricsCredentials();

                        if (!string.IsNullOrEmpty(authResult.FriendlyMessage))
                        {
                            DisplayAlert($"{securityService.SupportedBiometricsDescription} Login", authResult.FriendlyMessage);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save biometrics credentials"), false, 0, null));
            }
        }

        /// <summary>
        /// The first two taps only count up: 0 becomes 1, then 1 becomes 2. The third tap, and
        /// every tap after it, shows the exit-demo option and selects a fixed environment from the
        /// list. Because ExitDemoVisible is then true, GetSelectedEnviron starts returning that
        /// environment.
        /// </summary>
        private void LogoClicked()
        {
            if (logoClickCount >= 2)
            {
                ExitDemoVisible = true;
                ServiceEnvironment = "https://demo.dealer-crm.example/mobile/alnovia/api/";
            }
            else
            {
                logoClickCount++;
            }
        }

        /// <summary>
        /// Fixes the tenant to braneRenCompanyName before starting SSO, so
        /// IsSsoBiometricsAuthAvailable can offer the biometrics path.
        /// </summary>
        private async void BraneRenSsoClicked()
        {
            SsoCompanyName = braneRenCompanyName;
            await SsoAuth();
        }

        /// <summary>
        /// Standard SSO is used unless biometrics SSO is available for the tenant. With
        /// UseBiometrics already set it goes straight to biometrics SSO. Any other setting,
        /// including NoBiometrics, shows the prompt, and the answer is stored before the chosen
        /// path runs.
        /// </summary>
        private async Task SsoAuth()
        {
            if (IsSsoBiometricsAuthAvailable())
            {
                if (securityService.BiometricsSetting == BiometricsSettingTypes.UseBiometrics)
                {
                    SsoBiometricsAuth();
                }
                else
                {
                    DisplayConfirmation(
                        $"{securityService.SupportedBiometricsDescription} Available",
                        $"Would you like to enable {securityService.SupportedBiometricsDescription} for login? Please note that you may change this option later in the application settings.",
                        async confirmed =>
                        {
                            if (confirmed)
                            {
                                securityService.BiometricsSetting = BiometricsSettingTypes.UseBiometrics;
                                SsoBiometricsAuth();
                            }
                            else
                            {
                                securityService.BiometricsSetting = BiometricsSettingTypes.NoBiometrics;
                                await SsoStandardAuth();
                            }
                        });
                }
            }
            else
            {
                await SsoStandardAuth();
            }
        }

        /// <summary>
        /// Clears the typed credentials and opens the SSO login page. The SSOMessage passed to it
        /// carries the tenant and the selected environment.
        /// </summary>
        private async Task SsoStandardAuth()
        {
            var model = new SSOMessage
            {
                CompanyName = SsoCompanyName,
                Environment = GetSelectedEnviron()
            };

            UserName = string.Empty;
            Password = string.Empty;

            await NavigationService.GoToSSOLogin(model);
        }

        /// <summary>
        /// Captures the environment for SSOLogin before clearing the fields, then publishes the
        /// tenant login URL through SsoUrl. The outcome comes back as an SSOMessage.
        /// </summary>
        private void SsoBiometricsAuth()
        {
            ssoEnviron = GetSelectedEnviron();
            UserName = string.Empty;
            Password = string.Empty;

            SsoUrl = GetSsoUrl(SsoCompanyName);
        }

        /// <summary>
        /// True only when the security service supports SSO biometrics and the tenant equals
        /// braneRenCompanyName, ignoring case. A null tenant yields false.
        /// </summary>
        private bool IsSsoBiometricsAuthAvailable()
        {
            if (!securityService.CanUseSsoBiometrics) return false;

            if (SsoCompanyName?.Equals(braneRenCompanyName, StringComparison.OrdinalIgnoreCase) == true) return true;

            return false;
        }

        /// <summary>
        /// Logs in with the SSO token, empty username and password, remember set to true, the
        /// maximum token expiration, and the environment captured in ssoEnviron. It returns true
        /// only when authorized. On success it marks NavigationService as using biometrics SSO for
        /// this tenant, which ReturnData later undoes on an SSO logout. A failure returns false
        /// without an alert.
        /// </summary>
        public async Task<bool> SSOLogin(string token)
        {
            var success = false;
            try
            {
                IsLoadingData = true;

                ClientAccessResult response = await ClientService.LoginAsync("", "", true, SSOTenant.GetMaxTokenExpiration(), ssoEnviron, null, null, token, SsoCompanyName);

                if (response?.IsAuthorized == true)
                {
                    success = true;

                    Logger.LogEvent(SecurityEventLoggingInfo.CreateCombinedEvent(SecurityEventLoggingInfo.ActionTypes.SsoBiometricsLogin));

                    NavigationService.IsUsingSsoBiometricsLogin = true;
                    NavigationService.SsoTenant = SsoCompanyName;

                    await NavigationService.GoToHome();
                    await NavigationService.GoToCustomLandingPage();
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()),
                                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "login"), true, 0, null));
            }
            finally
            {
                IsLoadingData = false;
            }
            return success;
        }

        /// <summary>
        /// Hides the option, resets the tap count, logs the client out and restores the default
        /// base URL. From then on GetSelectedEnviron returns null unless the environment selector
        /// is visible.
        /// </summary>
        private async void ExitDemoModeClicked()
        {
            logoClickCount = 0;
            ExitDemoVisible = false;

            await ClientService.Logout();
            ServiceEnvironment = ClientService.DefaultBaseUrl;
        }

        /// <summary>
        /// Applies only under the BraneRen theme. If the lowercased username is in
        /// SSOTenant.AllowedTenants and the password is blank or whitespace, the username is taken
        /// as the tenant and SSO starts. It returns true so that LoginClicked skips the password
        /// login. A null username returns false at once.
        /// </summary>
        private bool ShouldRedirectToSSO()
        {
            if (UserName == null) return false;

            if (appService.Theme.ThemeType != Constants.AppThemes.ThemeTypes.BraneRen)
            {
                return false;
            }

            if(SSOTenant.AllowedTenants.Contains(UserName?.ToLower()) && String.IsNullOrWhiteSpace(Password))
            {
                SsoCompanyName = UserName;
                SsoAuth();
                return true;
            }

            return false;
        }

        private async void ForgotPasswordClicked()
        {
            await NavigationService.GoToForgotPassword();
        }

        /// <summary>
        /// Returning null leaves the environment choice to LoginAsync and to the SSO page.
        /// </summary>
        private string GetSelectedEnviron()
        {
            if (EnvironmentSelectorVisible || ExitDemoVisible)
            {
                return ServiceEnvironment;
            }

            return null;
        }

        private string GetSsoUrl(string companyName)
        {
            // iOS maps to 3 and every other runtime platform maps to 1. The number becomes a
            // segment of the return path.
            var platform = Device.RuntimePlatform == "iOS" ? 3 : 1;
            // The return URL is built on DefaultBaseUrl, not on the selected environment, and
            // includes the app's custom URI scheme. The ts ticks value changes with each call.
            var baseUrl = $"?returnUrl={ClientService.DefaultBaseUrl}auth/sso/result/{appService.CustomUriScheme}/{platform}&mobile=true&ts={DateTime.Now.Ticks}";

            return SSOTenant.LoginUrl(companyName, baseUrl);
        }

        private string GetSsoLogoutUrl(string companyName)
        {
            // Uses the security service's logout callback URL, plus the same ts ticks value found
            // in the login URL.
            var baseUrl = $"?returnUrl={securityService.SsoWebAuthLogoutCallbackUrl}&ts={DateTime.Now.Ticks}";

            return SSOTenant.LogoutUrl(companyName, baseUrl);
        }

        #endregion



        /// <summary>
        /// Result object handed back to this page model. When IsSsoLogout is true, ReturnData runs
        /// its SSO logout handling.
        /// </summary>
        public class ReturnArgs
        {
            public bool IsSsoLogout { get; set; }
        }
    }
}
