/*
 * Manages the signed-in user's session against a REST backend. It builds one shared HttpClient for
 * the current base URL and posts a username and password, or an SSO token, to the "Auth" endpoint.
 * It then merges the User the server returns with the fields kept on the device. After a login or
 * user update succeeds, the same chain runs: store the user id key (clearing the local cache when
 * it changes), persist the user, build permissions, act on the auth status, register for push
 * notifications in the background, and set up the real-time hub addresses. Most derived addresses
 * depend on CurrentEnvironment, which is read from DefaultBaseUrl by substring matching. Logout
 * resets the base URL, clears stored credentials and rebuilds permissions for an unauthorized
 * user.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Akavache;
using RalvaRio.Core.DataProviders;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    public class ClientService : BaseService, IClientService
    {
        // Urls **********************************************************************************
        private static readonly string originalBaseUrl = System.Environment.GetEnvironmentVariable("RALVARIO_API_URL") ?? "https://mobile.dealercrm.example/alnovia/api/";
        /// <summary>
        /// Default real-time hub address, published to AppGlobalData by the constructor before
        /// anyone logs in; SetupOnPoint replaces it with the address for the current environment
        /// after login.
        /// </summary>
        private static string signalRUrl = "https://www.dealercrm.example/rt/crmsignalr/signalr";
        /// <summary>
        /// Static, so every instance shares the server choice; only the DefaultBaseUrl setter and
        /// the initializer write it.
        /// </summary>
        private static string baseUrl = originalBaseUrl;

        // RALVARIO_API_URL points the addresses that the environment derives (SignalR, OnPoint, texting, the CRM pages) at its server too.
        private static string OnApiHost(string url) => System.Environment.GetEnvironmentVariable("RALVARIO_API_URL") is string api ? new Uri(new Uri(api), new Uri(url).PathAndQuery).ToString() : url;

        // Members ******************************************************************************
        private IEndpointService<User> authEndpoint;
        /// <summary>
        /// Bound to the HttpClient that existed when InitHttpClient last ran, just like
        /// authEndpoint.
        /// </summary>
        private IEndpointService<NotificationSubscribers> notificationSubscriberEndpoint;
        /// <summary>
        /// Replaced as a whole on login, update and logout, so code that holds a reference to an
        /// older User does not see later changes.
        /// </summary>
        private User currentUser;
        private IPushNotificationService pushNotificationService;
        private DeviceOrientation deviceOrientation;
        private IPermissionService permissionService;
        private IPersistenceService persistenceService;
        private IAppService appService;
        private ISecurityService securityService;
        /// <summary>
        /// Premium override passed to LoginAsync; null means the flag is worked out from the
        /// company's product list on each login or update.
        /// </summary>
        private bool? hasPremium;

        // Members ******************************************************************************
        public HttpClient httpClient { get; set; }



        // Navigation interface
        public INavigationService NavigationService { get; }

        // Properties ***********************************************************************

        public string OnPointUrl { get; set; }

        public string SSOCompanyName { get; set; }

        /// <summary>
        /// Recomputed on every successful login and user update, then copied onto the User itself.
        /// </summary>
        public bool HasPremium { get; set; }


        /// <summary>
        /// Set by RegisterNotificationSubscriber: Registering while it runs, then Registered, or
        /// AwaitingTryRegister when any step fails.
        /// </summary>
        public NotificationSubscriberRegistrationStates NotificationSubscriberRegistrationState { get; private set; }

        /// <summary>
        /// Setting this switches servers: it rewrites the static base URL, renames the Akavache
        /// application so each server gets its own cache, and rebuilds the HttpClient with its
        /// endpoints.
        /// </summary>
        public string DefaultBaseUrl
        {
            get
            {
                return baseUrl;
            }
            set
            {
                baseUrl = value;
                // The cache name includes the full base URL, so switching servers never reads
                // entries stored for another server.
                BlobCache.ApplicationName = "ALNOVIA" + ":" + baseUrl;
                // The HttpClient's BaseAddress is fixed when it is built, so a new client and new
                // endpoints bound to it are the only way to follow the new URL.
                InitHttpClient();
            }
        }

        public string CRMLoginBaseUrl
        {
            get
            {
                // OnApiHost keeps the path and query of the built address and swaps in the scheme,
                // host and port from RALVARIO_API_URL when that variable is set.
                return OnApiHost(GetCRMLoginBaseUrl());
            }
        }
        public string CRMLoginUrl
        {
            get
            {
                // Needs CurrentUser to be set; a null user name or password is sent as an empty
                // value, and both are escaped so characters such as & or = cannot break the query
                // string.
                return CRMLoginBaseUrl + "?user=" + Uri.EscapeDataString(this.CurrentUser.UserName ?? string.Empty) + "&Password=" + Uri.EscapeDataString(this.CurrentUser.Password ?? string.Empty);
            }
        }
        public string CRMBaseUrl
        {
            get
            {
                return OnApiHost(GetCRMBaseUrl());
            }
        }
        public string TextingUrl
        {
            get
            {
                return OnApiHost(GetTextingUrl());
            }
        }

        public string QuoteNegotiationUrl
        {
            get
            {
                return OnApiHost(GetQuoteNegotiationUrl());
            }
        }

        /// <summary>
        /// Each call returns a new endpoint bound to the current httpClient, so an endpoint kept
        /// from before a DefaultBaseUrl change still points at the old server.
        /// </summary>
        public IEndpointService<T> AppEndpoint<T>(string endPoint)
        {
            return new EndpointService<T>(endPoint, httpClient, this, Logger);
        }

        public User CurrentUser
        {
            get
            {
                return currentUser;
            }
        }

        /// <summary>
        /// Null when there is no current user, because of the null-conditional access.
        /// </summary>
        public string UserToken => CurrentUser?.SessionId;

        /// <summary>
        /// Matches fixed host fragments in the base URL and checks them in a set order. A base URL
        /// taken from RALVARIO_API_URL on a host that matches none of them gives unknown. The URL
        /// builders below then fall back to their live addresses, and GetCRMSubDomain uses
        /// "unknown" as the subdomain before OnApiHost swaps the host.
        /// </summary>
        public Constants.Environments CurrentEnvironment
        {
            get
            {
                if (DefaultBaseUrl.Contains("dev" + "-mobile.dealercrm"))
                {
                    return Constants.Environments.dev;
                }

                if (DefaultBaseUrl.Contains("devnext" + "-mobile.dealercrm"))
                {
                    return Constants.Environments.devnext;
                }

                if (DefaultBaseUrl.Contains("qa" + "-mobile.dealercrm"))
                {
                    return Constants.Environments.qa;
                }

                if (DefaultBaseUrl.Contains("qanext" + "-mobile.dealercrm"))
                {
                    return Constants.Environments.qanext;
                }

                if (DefaultBaseUrl.Contains("staging" + "-mobile.dealercrm"))
                {
                    return Constants.Environments.staging;
                }

                if (DefaultBaseUrl.Contains("stagingnext" + "-mobile.dealercrm"))
                {
                    return Constants.Environments.stagingnext;
                }

                if (DefaultBaseUrl.Contains("staging-demo" + ".dealercrm"))
                {
                    return Constants.Environments.demor;
                }

                if (DefaultBaseUrl.Contains("https://demo" + ".dealercrm"))
                {
                    return Constants.Environments.demo;
                }
                if (DefaultBaseUrl.Contains("https://mobile" + ".dealercrm.example"))
                {
                    return Constants.Environments.live;
                }
                if (DefaultBaseUrl.Contains("tpa-mobile" + ".dealercrm.example"))
                {
                    return Constants.Environments.tpa;
                }
                return Constants.Environments.unknown;
            }
        }

        /// <summary>
        /// True only when a user exists and the server has filled in its ImpersonatedCompany; a
        /// restored or logged-out empty User gives false.
        /// </summary>
        public bool IsLoggedInUserValid
        {
            get
            {
                if (this.CurrentUser?.ImpersonatedCompany == null)
                {
                    return false;
                }
                return true;
            }
        }

        // Methods ******************************************************************************

        public ClientService(IAppService appService, IPermissionService permissionService, ISecurityService securityService, IPushNotificationService pushNotificationService, IPersistenceService persistenceService, INavigationService navigationService, ILoggingService logger) : base(logger)
        {
            // Publishes the default hub address so real-time code has a value before any login.
            AppGlobalData.Current_SignalR_URL = signalRUrl;
            this.HasPremium = false;
            // Clears the premium override until a LoginAsync call supplies one.
            this.hasPremium = null;

            // Built before the saved-user restore below, because later reauthorization goes
            // through authEndpoint.
            InitHttpClient();

            this.appService = appService;
            this.persistenceService = persistenceService;
            this.pushNotificationService = pushNotificationService;
            this.permissionService = permissionService;
            this.securityService = securityService;
            this.NavigationService = navigationService;

            deviceOrientation = new DeviceOrientation();
            // Rotation follows the stored setting; when it is off, the device is locked to
            // portrait.
            if (persistenceService.RetrieveRotationEnabled())
            {
                deviceOrientation.ResetDeviceOrientation();
            }
            else
            {
                deviceOrientation.SetDeviceOrientation(DeviceOrientations.Potrait); // phone
            }

            // Restores the saved user when credentials are stored; otherwise it resets the session
            // to an empty User without touching biometrics or the analytics user.
            ThreadHelper.Wait(async () =>
            {
                if (await persistenceService.HasLoginCredentials())
                {
                    currentUser = await persistenceService.RetrieveLoggedInUser();
                    // The restored user counts as unauthorized until the server confirms the
                    // session again.
                    currentUser.IsAuthorized = false;
                    await permissionService.BuildPermissions(CurrentUser);
                }
                else
                {
                    Logout(currentUser, false, false);
                }
            });
        }

        /// <summary>
        /// Every client sends an Accept header for JSON and gives up on a request after 60 seconds;
        /// the auth and notification endpoints are rebuilt so they use the new client.
        /// </summary>
        private void InitHttpClient()
        {
            this.httpClient = new HttpClient
            {
                BaseAddress = new Uri(this.DefaultBaseUrl),
            };
            this.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            this.httpClient.Timeout = TimeSpan.FromSeconds(60);

            authEndpoint = AppEndpoint<User>("Auth");
            notificationSubscriberEndpoint = AppEndpoint<NotificationSubscribers>("NotificationSubscribers");
        }

        /// <summary>
        /// Returns the merged User on success and an empty User (never null) when inputs are
        /// missing, the request fails or an exception is logged. A non-empty baseUrl switches
        /// servers before the request, and premium overrides the product-based flag. Either both
        /// username and password, or a token, are needed before any request is sent.
        /// </summary>
        public async Task<User> LoginAsync(string username, string password, bool rememberPassword = false, DateTime? rememberPasswordExpiration = null, string baseUrl = null, bool? premium = null, ICommand retryCommand = null, string token = "", string company = "")
        {
            User retVal = new User();

            try
            {
                this.hasPremium = premium;
                if (!string.IsNullOrEmpty(baseUrl))
                {
                    this.DefaultBaseUrl = baseUrl;
                }

                if ((!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password)) || !string.IsNullOrEmpty(token))
                {
                    if (!string.IsNullOrEmpty(token))
                    {
                        // A token login removes stored biometric credentials first.
                        securityService.RemoveBiometricsCredentials();
                    }

                    // The same payload serves both modes: with a token, the user name and password
                    // may be empty.
                    DefaultResponse<User> authResult = await this.authEndpoint.PostAsync(new User() { UserName = username, Password = password, SSOAuthToken = token});

                    if (authResult != null && authResult.Result != null && !authResult.RequestFailed)
                    {
                        currentUser = authResult.Result;
                        // The server's User replaces currentUser, so the credentials, remember
                        // settings and SSO values known only here are copied back onto it.
                        currentUser.UserName = username;
                        currentUser.Password = password;
                        currentUser.RememberPassword = rememberPassword;
                        currentUser.RememberPasswordExpiration = rememberPasswordExpiration ?? DateTime.MinValue;
                        currentUser.SSOAuthToken = token;
                        currentUser.SSOCompanyName = company;
                        // The override wins when given. Otherwise premium is true only when the
                        // impersonated company's product list contains that entry, ignoring case;
                        // a missing company or list compares null to true and gives false.
                        this.HasPremium = this.hasPremium ?? this.CurrentUser.ImpersonatedCompany?.Products?.Contains("Norsalin_S", StringComparer.OrdinalIgnoreCase) == true;
                        currentUser.HasPremium = this.HasPremium;
                        if (currentUser.IsAuthorized)
                        {
                            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.AuthSuccessful), "AppEvent");
                        }

                        // When the signed-in user works as someone else, UpdateUserAsync does the
                        // PUT, persistence, permission, status, notification and hub steps itself.
                        // The menu update and AuthManager start below do not run on this path.
                        if (currentUser.OriginalUser.id != currentUser.ImpersonatedUser.id)
                        {
                            // Impersonated user, update permissions after user is impersonated.
                            return await UpdateUserAsync();
                        }
                        else
                        {
                            await permissionService.BuildPermissions(CurrentUser);
                        }

                        // May save the user, reauthorize (which calls LoginAsync again) or log
                        // out, depending on the status the server returned.
                        await CheckUserAuthStatus(rememberPassword);

                        // Started in the background and not awaited, so login finishes without
                        // waiting on push registration.
                        Task.Run(() => this.RegisterNotificationSubscriber());

                        // Runs before the user is saved so that a change of user or server clears
                        // the old cache first.
                        SaveUserId();

                        await this.persistenceService.SaveLastLoggedInUser(CurrentUser);
                        SetupOnPoint();

                        // Menu items are UI state, so they are rebuilt on the main thread.
                        ThreadHelper.InvokeOnMainThread(() =>
                        {
                            this.NavigationService.UpdateMenuItems();
                        });

                        if (this.currentUser.IsAuthorized)
                        {
                            Task.Run(async () => await AuthManager.Instance.Start(true));
                        }

                        retVal = this.currentUser;
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "LoginAsync"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "login"), true));
            }

            return retVal;
        }

        /// <summary>
        /// Reacts to the server's AuthStatus. Authorized saves the full user only when the password
        /// is remembered, and an empty User otherwise. NoSessionFound triggers a fresh login. The
        /// listed failure statuses log out while keeping the user object and resetting the
        /// analytics user. Any other status does nothing.
        /// </summary>
        private async Task CheckUserAuthStatus(bool rememberPassword = false)
        {
            switch (this.currentUser.AuthStatus)
            {
                case AuthStatus.Authorized:
                    User userCopy = (rememberPassword) ? this.currentUser : new User();
                    await this.persistenceService.SaveLoggedInUser(userCopy);
                    break;
                case AuthStatus.NoSessionFound:
                    await this.ReauthorizeUserAsync();
                    break;
                case AuthStatus.UserNotFound:
                case AuthStatus.UserLocked:
                case AuthStatus.UserInactive:
                case AuthStatus.DealershipDoesNotHaveProduct:
                case AuthStatus.RestrictedIP:
                    this.Logout(this.currentUser, false, true);
                    break;
            }
        }

        /// <summary>
        /// Sends the current user, including any changed company selection, with PUT and adopts the
        /// server's version. Credentials and remember settings are restored from before the call.
        /// SSO token and company name are restored only while SSO login is in use. Returns an empty
        /// User when the request fails or an exception is caught.
        /// </summary>
        public async Task<User> UpdateUserAsync()
        {
            User retVal = new User();

            try
            {
                bool rememberPassword = CurrentUser.RememberPassword;
                DateTime rememberPasswordExpiration = CurrentUser.RememberPasswordExpiration;
                // A null SSO company name is normalized to an empty string.
                String companyName = string.IsNullOrEmpty(CurrentUser.SSOCompanyName) ? "" : CurrentUser.SSOCompanyName;

                DefaultResponse<User> result = await this.authEndpoint.PutAsync(this.CurrentUser);
                if (result != null && result.Result != null && !result.RequestFailed)
                {
                    // Captured before the server result replaces currentUser and drops these
                    // local-only values.
                    String userName = currentUser.UserName;
                    String password = currentUser.Password;
                    String token = currentUser.SSOAuthToken;

                    currentUser = result.Result;
                    currentUser.UserName = userName;
                    currentUser.Password = password;
                    currentUser.RememberPassword = rememberPassword;
                    currentUser.RememberPasswordExpiration = rememberPasswordExpiration;
                    this.HasPremium = this.hasPremium ?? this.CurrentUser.ImpersonatedCompany?.Products?.Contains("Norsalin_S", StringComparer.OrdinalIgnoreCase) == true;
                    currentUser.HasPremium = this.HasPremium;

                    if (this.NavigationService.IsUsingSsoLogin)
                    {
                        currentUser.SSOAuthToken = token;
                        currentUser.SSOCompanyName = companyName;
                    }

                    SaveUserId();
                    await this.persistenceService.SaveLastLoggedInUser(CurrentUser);
                    await permissionService.BuildPermissions(CurrentUser);
                    await CheckUserAuthStatus(rememberPassword);
                    Task.Run(() => this.RegisterNotificationSubscriber());
                    SetupOnPoint();
                    
                    retVal = this.currentUser;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "UpdateUserAsync"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the current user"), true));
            }

            return retVal;
        }

        public Task<User> RetrieveUserAsync() => persistenceService.RetrieveLoggedInUser();

        /// <summary>
        /// Passes a null user, so the session is reset to a fresh empty User and the analytics user
        /// is reset.
        /// </summary>
        public async Task<User> Logout(bool isManualLogout = false)
        {
            return await Logout(null, isManualLogout, true);
        }

        /// <summary>
        /// Always switches back to the default base URL, which rebuilds the HttpClient and cache
        /// name even when the URL is unchanged. A manual logout also removes biometric credentials
        /// and logs a security event. Exceptions are logged, and the current (possibly partly
        /// reset) user is still returned.
        /// </summary>
        private async Task<User> Logout(User user, bool isManualLogout = false, bool resetAnalyticsUser = true)
        {
            try
            {
                DefaultBaseUrl = originalBaseUrl;

                if (isManualLogout)
                {
                    securityService.RemoveBiometricsCredentials();
                    Logger.LogEvent(SecurityEventLoggingInfo.CreateCombinedEvent(SecurityEventLoggingInfo.ActionTypes.Logout));
                }

                // A passed-in user is kept, only marked unauthorized; with null, a new empty User
                // is used.
                currentUser = user ?? new User();
                this.currentUser.IsAuthorized = false;

                if (resetAnalyticsUser)
                {
                    ServiceHelper.AmplitudeService.ResetUser();
                }

                persistenceService.ClearLoginCredentials();
                // Rebuilt after the user is marked unauthorized, so permissions match a logged-out
                // state.
                await permissionService.BuildPermissions(CurrentUser);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "Logout")));
            }

            return currentUser;
        }

        /// <summary>
        /// Logs in again with stored username and password, or with the SSO token when one is set.
        /// Returns null when there is no user, when neither full credentials nor a token exist
        /// (logging out first), or when the new login is not authorized.
        /// </summary>
        public async Task<User> ReauthorizeUserAsync()
        {
            if (CurrentUser == null)
            {
                return null;
            }

            if (String.IsNullOrWhiteSpace(this.currentUser.UserName) || String.IsNullOrWhiteSpace(this.currentUser.Password))
            {
                if (String.IsNullOrWhiteSpace(this.currentUser.SSOAuthToken))
                {
                    await this.Logout(this.currentUser, false, true);
                    return null;
                }
            }

            // Saved before login because LoginAsync replaces currentUser with the server's
            // selection. For example, if the user had company 12 and child 3 and login comes back
            // with child 0, the ids are set back to 12 and 3 and UpdateUserAsync sends them to the
            // server.
            int companyId = CurrentUser.CurrentCompanyId;
            int childCompanyId = CurrentUser.CurrentChildCompanyId;
            User retVal = null;
            User loginResult = null;

            if (string.IsNullOrEmpty(CurrentUser.SSOAuthToken))
            {
                loginResult = await this.LoginAsync(CurrentUser.UserName, CurrentUser.Password, CurrentUser.RememberPassword, CurrentUser.RememberPasswordExpiration);
            }
            else
            {
                // The SSO path passes the current HasPremium as the override so the flag survives
                // reauthorization; a null base URL keeps the current server.
                loginResult = await this.LoginAsync(string.Empty, string.Empty, CurrentUser.RememberPassword, CurrentUser.RememberPasswordExpiration, null, this.HasPremium, null, CurrentUser.SSOAuthToken, CurrentUser.SSOCompanyName);
            }

            if (loginResult?.IsAuthorized == true)
            {
                if (loginResult.CurrentCompanyId == companyId && loginResult.CurrentChildCompanyId == childCompanyId)
                {
                    retVal = loginResult;
                }
                else
                {
                    CurrentUser.CurrentCompanyId = companyId;
                    CurrentUser.CurrentChildCompanyId = childCompanyId;
                    retVal = await this.UpdateUserAsync();
                }
            }

            return retVal;

        }

        /// <summary>
        /// The key joins the base URL and the user id, so with id 42 it is the base URL followed by
        /// "42". When a stored key exists and differs, the whole LocalMachine cache is invalidated
        /// so another user's or server's data is not reused. The new key is then stored in every
        /// case.
        /// </summary>
        private void SaveUserId()
        {
            if (persistenceService.HasLastUserId())
            {
                persistenceService.RetrieveLastUserId();
                if (persistenceService.RetrieveLastUserId() != DefaultBaseUrl + CurrentUser.CurrentUserId.ToString())
                {
                    BlobCache.LocalMachine.InvalidateAll();
                }
            }
            persistenceService.SaveLastUserId(DefaultBaseUrl + CurrentUser.CurrentUserId.ToString());
        }

        /// <summary>
        /// Serializes content to JSON and sends it with POST. When authInfo is given, it goes in
        /// the Authorization header as Base64 of its UTF-8 bytes under authScheme; for example
        /// "a:b" becomes "YTpi". Success is set only on status 200. A JSON array fills Results, and
        /// anything else fills Result. Exceptions are logged, never thrown. An end event with
        /// elapsed time is logged for every call.
        /// </summary>
        public async Task<DefaultResponse<T>> PostAsync<T>(string url, object content, string authScheme = null, string authInfo = null) where T : class
        {
            Stopwatch sw = Stopwatch.StartNew();
            string controller = null;
            string queryString = null;

            DefaultResponse<T> retVal = new DefaultResponse<T>();

            try
            {
                // Parsed before the request so the end-of-call log can name the controller and
                // query even when the send fails.
                controller = UriUtils.GetController(url);
                queryString = UriUtils.GetQueryString(url);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                UTF8Encoding encoding = new UTF8Encoding();

                if (!String.IsNullOrEmpty(authInfo))
                {
                    authInfo = Convert.ToBase64String(encoding.GetBytes(authInfo));
                    AuthenticationHeaderValue header = new AuthenticationHeaderValue(authScheme, authInfo);
                    request.Headers.Authorization = header;
                }

                string responseString = JsonConvert.SerializeObject(content);
                StringContent postContent = new StringContent(responseString, Encoding.UTF8, "application/json");
                request.Content = postContent;

                HttpResponseMessage response = await this.httpClient.SendAsync(request);

                if (response?.StatusCode == HttpStatusCode.OK)
                {
                    responseString = await response.Content.ReadAsStringAsync();

                    // The body is parsed once only to see whether it is an array; an empty or
                    // non-JSON body throws here, is logged, and leaves Success false.
                    if (JToken.Parse(responseString) as JArray != null)
                    {
                        retVal.Results = JsonConvert.DeserializeObject<T[]>(responseString);
                    }
                    else
                    {
                        retVal.Result = JsonConvert.DeserializeObject<T>(responseString);
                    }

                    retVal.Success = true;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "PostAsync"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "send data to the remote services")));
            }

            sw.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.POST, queryString, EndpointEventLoggingInfo.EventTypes.End) { ElapsedTime = sw?.Elapsed });

            return retVal;
        }

        /// <summary>
        /// Same flow as PostAsync, but the trimmed string body is sent as raw UTF-8 bytes and the
        /// request asks for form-encoded content. A null content throws at Trim and is logged. The
        /// response is still read as JSON.
        /// </summary>
        public async Task<DefaultResponse<T>> PostFormAsync<T>(string url, string content, string authScheme = null, string authInfo = null) where T : class
        {
            Stopwatch sw = Stopwatch.StartNew();
            string controller = null;
            string queryString = null;

            DefaultResponse<T> retVal = new DefaultResponse<T>();

            try
            {
                controller = UriUtils.GetController(url);
                queryString = UriUtils.GetQueryString(url);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/x-www-form-urlencoded"));

                UTF8Encoding encoding = new UTF8Encoding();

                if (!String.IsNullOrEmpty(authInfo))
                {
                    authInfo = Convert.ToBase64String(encoding.GetBytes(authInfo));
                    AuthenticationHeaderValue header = new AuthenticationHeaderValue(authScheme, authInfo);
                    request.Headers.Authorization = header;
                }

                ByteArrayContent postContent = new ByteArrayContent(encoding.GetBytes(content.Trim()));
                request.Content = postContent;

                HttpResponseMessage response = await this.httpClient.SendAsync(request);

                if (response?.StatusCode == HttpStatusCode.OK)
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    if (JToken.Parse(responseString) as JArray != null)
                    {
                        retVal.Results = JsonConvert.DeserializeObject<T[]>(responseString);
                    }
                    else
                    {
                        retVal.Result = JsonConvert.DeserializeObject<T>(responseString);
                    }

                    retVal.Success = true;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "PostFormAsync"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "send data to the remote services")));
            }

            sw.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.POST, queryString, EndpointEventLoggingInfo.EventTypes.End) { ElapsedTime = sw?.Elapsed });

            return retVal;
        }

        /// <summary>
        /// Reuses a matching subscriber record from the server when one exists; otherwise it
        /// creates one from the current user and device. Any failure, including a missing device
        /// token, leaves the state AwaitingTryRegister. The finally block sends the
        /// ReceivedRegistration message on success and failure alike, so listeners can read the
        /// state.
        /// </summary>
        public async Task RegisterNotificationSubscriber()
        {
            try
            {
                NotificationSubscriberRegistrationState = NotificationSubscriberRegistrationStates.Registering;
                PushNotificationRegistrationInfo notificationRegistrationInfo = await pushNotificationService.GetRegistrationInfo();
                if (string.IsNullOrEmpty(notificationRegistrationInfo?.DeviceToken))
                {
                    // Thrown so that a missing token goes through the same catch path and state as
                    // a failed request.
                    throw new Exception("Could not register notification subscriber. Token is null.");
                }

                NotificationSubscribers subscriber = await GetCurrentNotificationSubscriber(notificationRegistrationInfo);

                if (subscriber != null)
                {
                    this.currentUser.NotificationSubscriber = subscriber;
                }
                else
                {
                    NotificationSubscribers temp = new NotificationSubscribers()
                    {
                        CompanyId = currentUser.CurrentCompanyId,
                        ChildCompanyId = currentUser.CurrentChildCompanyId,
                        UserId = currentUser.CurrentUserId,
                        Name = currentUser.FullName,

                        DeviceId = notificationRegistrationInfo.DeviceId,
                        Platform = notificationRegistrationInfo.TokenPlatform,
                        Token = notificationRegistrationInfo.DeviceToken,

                        IsActive = true,
                        ApplicationId = this.appService.NotificationsAppId
                    };

                    DefaultResponse<NotificationSubscribers> saveResponse = await this.notificationSubscriberEndpoint.PostAsync(temp, false, null);

                    // A response without a Result counts as a failed registration.
                    if (saveResponse.Result == null)
                    {
                        throw new Exception("An unkown exception occurred while trying to register the new notification subscriber. DeviceId = " + notificationRegistrationInfo?.DeviceId + ", Token = " + notificationRegistrationInfo?.DeviceToken);
                    }
                    else
                    {
                        this.currentUser.NotificationSubscriber = saveResponse.Result;
                    }
                }

                this.NotificationSubscriberRegistrationState = NotificationSubscriberRegistrationStates.Registered;

            }
            catch (Exception ex)
            {
                this.NotificationSubscriberRegistrationState = NotificationSubscriberRegistrationStates.AwaitingTryRegister;
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "RegisterNotificationSubscriber")));
            }
            finally
            {
                PushNotificationMessage msg = new PushNotificationMessage(null, PushNotificationMessage.EventTypes.ReceivedRegistration);
                MessagingCenter.Send(msg, msg.MessageName);
            }
        }

        /// <summary>
        /// The server query filters by platform, user, OS, device id and token. The first result
        /// whose application id, child company and user also match is returned. No match, or any
        /// error, gives null, and the caller then registers a new subscriber.
        /// </summary>
        private async Task<NotificationSubscribers> GetCurrentNotificationSubscriber(PushNotificationRegistrationInfo registrationInfo)
        {
            try
            {
                NotificationSubscriberQuery searchQuery = new NotificationSubscriberQuery
                {
                    Platform = registrationInfo.TokenPlatform,
                    UserId = currentUser.CurrentUserId,
                    OS = registrationInfo.OS,
                    DeviceId = registrationInfo.DeviceId,
                    DeviceToken = registrationInfo.DeviceToken,
                };

                DefaultResponse<NotificationSubscribers> notificationResponse = await this.notificationSubscriberEndpoint.GetAsync(searchQuery, false);

                if (notificationResponse.Results != null && notificationResponse.Results.Count() > 0)
                {
                    foreach (NotificationSubscribers temp in notificationResponse.Results)
                    {
                        if (temp.ApplicationId == this.appService.NotificationsAppId && temp.ChildCompanyId == currentUser.CurrentChildCompanyId && temp.UserId == currentUser.CurrentUserId)
                        {
                            return temp;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "GetCurrentNotificationSubscriber")));
            }

            return null;
        }

        /// <summary>
        /// Sets the hub address and company flag in AppGlobalData, then builds the hub group from
        /// the company id, the department id and a fixed suffix. For company 7 and department 15
        /// the group is "7_15_OnPoint". The loop does not stop, so the last department marked
        /// IsUpQueue wins. With none marked, the group stays empty and the department id keeps its
        /// old value.
        /// </summary>
        private void SetupOnPoint()
        {
            try
            {
                if (currentUser == null)
                {
                    return;
                }

                // Writes the static field, so every instance sees the new hub address.
                signalRUrl = OnApiHost(GetSignalRUrl());
                // A missing company or product list throws here; the exception is logged and
                // OnPointUrl keeps its previous value.
                AppGlobalData.Current_CompanyHasOnPoint = currentUser.ImpersonatedCompany.Products.Contains("OnPoint");
                AppGlobalData.Current_SignalR_URL = signalRUrl;
                AppGlobalData.Current_SignalR_Group = "";

                foreach (Departments depart in currentUser.ImpersonatedUser.Departments)
                {
                    if (depart.IsUpQueue == true)
                    {
                        AppGlobalData.Current_SignalR_Group = currentUser.ImpersonatedCompany.Id.ToString() + "_" + depart.id.ToString() + "_" + "OnPoint";
                        AppGlobalData.Current_DepartmentID = depart.id;
                    }
                }

                OnPointUrl = OnApiHost(GetOnPointUrl());
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "SetupOnPoint"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "setup OnPoint")));
            }
        }

        /// <summary>
        /// Each known environment maps to its own hub host; live and unknown both fall through to
        /// the live address at the end.
        /// </summary>
        private string GetSignalRUrl()
        {
            if (this.CurrentEnvironment.Equals(Constants.Environments.dev))
            {
                return "https://dev" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.devnext))
            {
                return "https://devnext" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.qa))
            {
                return "https://qa" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.qanext))
            {
                return "https://qanext" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.staging))
            {
                return "https://staging" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }
            if (this.CurrentEnvironment.Equals(Constants.Environments.stagingnext))
            {
                return "https://stagingnext" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.demo))
            {
                return "https://demo" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }
            if (this.CurrentEnvironment.Equals(Constants.Environments.demor))
            {
                return "https://staging-demo" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.tpa))
            {
                return "https://tpa-www" + "." + "dealercrm.example/rt/crmsignalr/signalr";
            }

            // Live
            return "https://www" + "." + "dealercrm.example/rt/crmsignalr/signalr";
        }

        /// <summary>
        /// Uses the same environment-to-host mapping as GetSignalRUrl, under a different path.
        /// </summary>
        private string GetOnPointUrl()
        {
            if (this.CurrentEnvironment.Equals(Constants.Environments.dev))
            {
                return "https://dev." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.devnext))
            {
                return "https://devnext" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.qa))
            {
                return "https://qa" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.qanext))
            {
                return "https://qanext" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.staging))
            {
                return "https://staging" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }
            if (this.CurrentEnvironment.Equals(Constants.Environments.stagingnext))
            {
                return "https://stagingnext" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.demo))
            {
                return "https://demo" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }
            if (this.CurrentEnvironment.Equals(Constants.Environments.demor))
            {
                return "https://staging-demo" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.tpa))
            {
                return "https://tpa-www" + "." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
            }

            // Live
            return "https://www." + "dealercrm.example/rt/crmsignalr/api/norsalinonpoint/";
        }

        /// <summary>
        /// Each pair of environments shares one host; unlike the hub addresses, demor maps to the
        /// demo host here.
        /// </summary>
        private string GetTextingUrl()
        {
            if (this.CurrentEnvironment.Equals(Constants.Environments.dev) || this.CurrentEnvironment.Equals(Constants.Environments.devnext))
            {
                return "https://dev" + ".dealercrm.example/rt/MessengerClient/Home/Mobile";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.qa) || this.CurrentEnvironment.Equals(Constants.Environments.qanext))
            {
                return "https://qa" + ".dealercrm.example/rt/MessengerClient/Home/Mobile";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.staging) || this.CurrentEnvironment.Equals(Constants.Environments.stagingnext))
            {
                return "https://staging" + ".dealercrm.example/rt/MessengerClient/Home/Mobile";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.demo) || this.CurrentEnvironment.Equals(Constants.Environments.demor))
            {
                return "https://demo" + ".dealercrm.example/rt/MessengerClient/Home/Mobile";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.tpa))
            {
                return "https://tpa-www" + ".dealercrm.example/rt/MessengerClient/Home/Mobile";
            }

            // Live
            return "https://www" + ".dealercrm.example/rt/MessengerClient/Home/Mobile";
        }

        /// <summary>
        /// Both CRM addresses are built from the same subdomain and host helpers, so a change to
        /// either helper affects both.
        /// </summary>
        private string GetCRMLoginBaseUrl()
        {
            return "https://" + GetCRMSubDomain() + "." + GetCRMHost() + "/evo2/fresh/login.asp";
        }

        private string GetCRMBaseUrl()
        {
            return "https://" + GetCRMSubDomain() + "." + GetCRMHost() + "/evo2/fresh/brireTec-V45/briretec_track/";
        }

        /// <summary>
        /// One theme type switches the CRM pages to a different host; every other theme keeps the
        /// default host.
        /// </summary>
        private string GetCRMHost()
        {
            string host = "dealercrm.example";

            if (this.appService.Theme.ThemeType == Constants.AppThemes.ThemeTypes.Ford)
            {
                host = "partnercrm.example";
            }

            return host;
        }

        /// <summary>
        /// Starts from the lower-cased environment name, so qanext gives "qanext" and unknown gives
        /// "unknown". demor and tpa are mapped to their hosts and live to "www". On live with SSO
        /// login and the default theme, the lower-cased SSO tenant is used instead, or "www" when
        /// there is no tenant.
        /// </summary>
        private string GetCRMSubDomain()
        {
            string subDomain = this.CurrentEnvironment.ToString().ToLower();

            if (this.CurrentEnvironment.Equals(Constants.Environments.demor))
            {
                subDomain = "staging-demo";
            }
            else if (this.CurrentEnvironment.Equals(Constants.Environments.tpa))
            {
                subDomain = "tpa-www";
            }
            else if (this.CurrentEnvironment.Equals(Constants.Environments.live))
            {
                subDomain = "www";

                if (this.NavigationService.IsUsingSsoLogin && this.appService.Theme.ThemeType == Constants.AppThemes.ThemeTypes.Default)
                {
                    subDomain = this.NavigationService.SsoTenant?.ToLower() ?? "www";
                }
            }

            return subDomain;
        }

        /// <summary>
        /// Groups environments as GetTextingUrl does and names port 443 in the address.
        /// </summary>
        private string GetQuoteNegotiationUrl()
        {
            if (this.CurrentEnvironment.Equals(Constants.Environments.dev) || this.CurrentEnvironment.Equals(Constants.Environments.devnext))
            {
                return "https://dev" + ".dealercrm.example:443/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.qa) || this.CurrentEnvironment.Equals(Constants.Environments.qanext))
            {
                return "https://qa" + ".dealercrm.example:443/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.staging) || this.CurrentEnvironment.Equals(Constants.Environments.stagingnext))
            {
                return "https://staging" + ".dealercrm.example:443/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.demo) || this.CurrentEnvironment.Equals(Constants.Environments.demor))
            {
                return "https://demo" + ".dealercrm.example:443/";
            }

            if (this.CurrentEnvironment.Equals(Constants.Environments.tpa))
            {
                return "https://tpa-www" + ".dealercrm.example:443/";
            }

            // Live
            return "https://www" + ".dealercrm.example:443/";
        }
    }
}
