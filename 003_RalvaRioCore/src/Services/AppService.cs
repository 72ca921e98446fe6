/*
 * Holds app-wide state and loads the framework settings in two stages around login. PreLoginInit
 * reads a copy of the settings cached in secure storage. PostLoginInit fetches fresh settings from
 * the FrameworkSettings app endpoint, caches their startup part and replaces the in-memory copy,
 * and VerifyInit retries PostLoginInit on demand. Progress is announced on the "AppEvent"
 * MessagingCenter channel, and the constructor's subscription to that same channel drives
 * AppState. Paths, screen size and foreground state come from platform subclasses.
 */
using System;
using System.Threading.Tasks;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    /// <summary>
    /// Base app service.
    /// </summary>
    public abstract class AppService : BaseService, IAppService
    {
        #region fields

        protected readonly IPersistenceService persistenceService;

        private const string SETTINGS_STORAGE_KEY = "alnovia-framework-settings";
        /// <summary>
        /// Null until PreLoginInit finds a cached copy or PostLoginInit succeeds, and exposed
        /// read-only through FrameworkSettings.
        /// </summary>
        private FrameworkSettings frameworkSettings;


        private IEndpointService<FrameworkSettings> _settingsEndpoint;

        #endregion


        #region properties

        public abstract AppTypes AppType { get; }

        public virtual string AppName => "Briretec CRM Mobile";

        public virtual string AppPackageId => "com.briretec.ralvario";

        /// <summary>
        /// Parsed on each read from the version string that the device info plugin reports.
        /// </summary>
        public virtual Version OsVersion => UtilsHelper.ParseVersion(Plugin.DeviceInfo.CrossDeviceInfo.Current.Version);

        public AppStates AppState { get; set; }

        protected virtual bool IsPreLoginInitialized { get; set; }

        public virtual bool IsInitialized { get; set; }

        public virtual int NotificationsAppId { get; } = 6;

        public virtual string CustomUriScheme => "eleadcrm";

	    public abstract string AppPath { get; }
	    
	    public abstract string AssetsPath { get; }
		
		public abstract string CustomerPhotosStoragePath { get; }
		
		public abstract string VideosStoragePath { get; }
		
		public abstract string TempStoragePath { get; }

        public abstract double ScreenWidth { get; }

        public abstract double ScreenHeight { get; }
	    
	    public abstract bool IsInForeground { get; }

        protected IClientService ClientService
        {
            get { return ServiceHelper.ClientService; }
        }

        public FrameworkSettings FrameworkSettings
        {
            get { return frameworkSettings; }
        }

        public virtual Theme Theme { get; } = new Theme();

        private IEndpointService<FrameworkSettings> settingsEndpoint
        {
            // Built from the client service on first use and reused afterwards.
            get { return _settingsEndpoint ?? (_settingsEndpoint = ClientService.AppEndpoint<FrameworkSettings>("FrameworkSettings")); }
        }

        #endregion


        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AppService"/> class.
        /// </summary>
        public AppService (IPersistenceService persistenceService, ILoggingService logger) : base(logger)
        {
            this.persistenceService = persistenceService;

            // Any message on this channel changes AppState, including the ones this class sends
            // itself: PreLoginInitialized, Initialized and the fetch results all fall to the
            // default branch and set Start.
            MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", (message) =>
            {
                switch (message.AppEvent)
                {
                    case AppEventMessage.EventTypes.AppClose:
                    case AppEventMessage.EventTypes.AppFreeze:
                        AppState = AppStates.Closed;

                        break;

                    case AppEventMessage.EventTypes.AppReopen:
                        AppState = AppStates.Loading;

                        break;

                    default:
                        AppState = AppStates.Start;

                        break;
                }
            });
        }

        #endregion


        #region methods

        public virtual async Task PreLoginInit ()
        {
            // Once cached settings have been loaded, later calls do nothing.
            if (IsPreLoginInitialized)
            {
                return;
            }

            var settings = await GetStartupSettings();

            // With nothing cached, as on a first launch, the flag stays false and no messages are
            // sent, so the next call tries again.
            if (settings == null)
            {
                return;
            }

            frameworkSettings = settings;
            IsPreLoginInitialized = true;

            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.PreLoginInitialized), "AppEvent");
            // The cached settings start the analytics before the login, so the start and a crash of
            // the last session are recorded (App.ConfigureStartup).
            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.FetchStartupResourceLocationsComplete), "AppEvent");
        }

        public virtual async Task PostLoginInit()
        {
            if (IsInitialized)
            {
                return;
            }

            // Unlike PreLoginInit, this step calls the API. A null result here covers any failure,
            // which GetFrameworkSettings has already logged.
            var settings = await GetFrameworkSettings();

            if (settings == null)
            {
                // IsInitialized stays false, so a later PostLoginInit or VerifyInit call repeats
                // the fetch.
                MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.FetchStartupResourceLocationsFailed), "AppEvent");
                return;
            }

            frameworkSettings = settings;
            IsInitialized = true;
            // The Complete message is sent before Initialized, so listeners to the
            // resource-locations event already see the new settings when the Initialized event
            // arrives.
            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.FetchStartupResourceLocationsComplete), "AppEvent");

            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.Initialized), "AppEvent");
        }

        public async virtual Task<bool> VerifyInit(bool showAlert = true)
        {
            if (IsInitialized)
            {
                return true;
            }

            await PostLoginInit();

            // Shows an alert only when the retry has also failed and the caller asked for one;
            // passing showAlert as false lets a caller check quietly.
            if (!IsInitialized & showAlert)
            {
                MessagingCenter.Send(new AlertMessage("App Settings", "The required application settings could not be retrieved. " +
                          "Consequently, this feature is currently not available. Please try again later or contact support if the issue persists."), "AlertMessage");
            }

            return IsInitialized;
        }

        public virtual void OpenDeviceSettings()
        {
        }

        public virtual void HideKeyboard(bool clearFocus = false)
        {
        }

        #endregion


        #region api and local cache methods

        /// <summary>
        /// Gets the framework settings from the API
        /// If successful, caches the returned settings locally
        /// </summary>
        /// <returns>The framework settings.</returns>
        private async Task<FrameworkSettings> GetFrameworkSettings()
        {
            FrameworkSettings settings = null;

            try
            {
                var query = new FrameworkSettingsQuery
                {
                    Method = FrameworkSettingsQuery.Methods.Get,
                    AppType = AppType,
                    Platform = CrossDeviceInfo.Current.Platform
                };

                var response = await settingsEndpoint.GetAsync(query);

                // An unsuccessful response or a missing result is turned into an exception, so it
                // is logged by the same catch as transport errors.
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("The applicaiton settings could not be retrieved due to an unknown exception.");
                }

                settings = response.Result;

                // The settings are assigned before caching, so if saving throws, the error is
                // logged but the fetched settings are still returned.
                await SaveStartupSettings(settings);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetFrameworkSettings))));
            }

            return settings;
        }

        /// <summary>
        /// Gets the settings from the device cache.
        /// </summary>
        /// <returns>The settings.</returns>
        private async Task<FrameworkSettings> GetStartupSettings()
        {
            // A null result here makes PreLoginInit return without marking itself initialized.
            return await persistenceService.RetrieveSecure<FrameworkSettings>(SETTINGS_STORAGE_KEY);
        }

        /// <summary>
        /// Saves the settings to the device cache.
        /// </summary>
        /// <param name="settings">Settings.</param>
        private async Task SaveStartupSettings(FrameworkSettings settings)
        {
            // Only what GetStartupSettings returns is cached, so the pre-login copy can differ
            // from the full settings that PostLoginInit keeps in memory.
            var startupSettings = settings.GetStartupSettings();

            await persistenceService.SaveSecure(SETTINGS_STORAGE_KEY, startupSettings);
        }

        #endregion
    }
}
