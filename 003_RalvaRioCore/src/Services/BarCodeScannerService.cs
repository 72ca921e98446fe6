/*
 * Manages the life cycle of a camera bar code scanner placed in a container supplied by the
 * caller, leaving the actual scanner to subclass overrides of AddScanner, RemoveScanner and
 * StartScanning. Initialize proceeds only once the app settings are initialized, asks for camera
 * permission and then adds the scanner. ResultsRead passes scan results back through navigation
 * and then tears the scanner down. An "AppEvent" subscription tracks the latest app event,
 * restarting scanning on app start and dropping results after close.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using static RalvaRio.Util.Helpers.Constants;
using Plugin.Permissions;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    /// <summary>
    /// Bar code scanner service.
    /// </summary>
    public abstract class BarCodeScannerService : BaseService, IBarCodeScannerService
    {
        #region fields

        protected static TimeSpan startDelay = TimeSpan.FromSeconds(1);

        private object scannerContainer;

        protected readonly IAppService AppService;

        private INavigationService navigationService;

        private IPermissionService permissionService;

        /// <summary>
        /// The last app event received, which starts as AppLaunch and is read by ResultsRead.
        /// </summary>
        private AppEventMessage.EventTypes appState = AppEventMessage.EventTypes.AppLaunch;

        #endregion


        #region properties

        public bool IsInitializing { get; set; }

        public bool IsInitialized { get; set; }

        public BarCodeScanner.ConfigTypes ConfigType { get; private set; }

        public abstract string LicenseKey { get; }

        #endregion


        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BarCodeScannerService"/> class.
        /// </summary>
        /// <param name="appService">App service.</param>
        public BarCodeScannerService (IAppService appService, INavigationService navigationService, IPermissionService permissionService, ILoggingService logger) : base(logger)
        {
            AppService = appService;
            this.navigationService = navigationService;
            this.permissionService = permissionService;

            MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", (result) =>
            {
                appState = result.AppEvent;

                // Restarts scanning when the app returns to its start state with the scanner
                // already set up; before initialization the event is only recorded.
                if (appState == AppEventMessage.EventTypes.AppStart && IsInitialized)
                {
                    StartScanning();
                }
            });
        }

        #endregion


        #region methods

        /// <summary>
        /// Initialize the scanner to be rendered in the specified container.
        /// </summary>
        /// <param name="scannerContainer">Parent container of the scanner.</param>
        /// <param name="configType">Scanner configuration.</param>
        public virtual async Task Initialize<T>(T scannerContainer, BarCodeScanner.ConfigTypes configType) where T : class
        {
            // Without initialized app settings the call returns at once and IsInitializing stays
            // false, so the call can be repeated later.
            if (!AppService.IsInitialized)
            {
                return;
            }

            // Prevents a second setup while the scanner is already set up or is still waiting on
            // the permission prompt or AddScanner.
            if (IsInitialized || IsInitializing)
            {
                return;
            }

            IsInitializing = true;
            this.scannerContainer = scannerContainer;
            ConfigType = configType;
            
            var result = await permissionService.RequestPermission<CameraPermission>();

            // On refusal an alert is sent and IsInitializing is reset so that a later call can ask
            // again. This method does not set IsInitialized on any path.
            if (!result)
            {
                MessagingCenter.Send(new AlertMessage("VIN Scanner", "Camera permissions are required to use the VIN Scanner."), "AlertMessage");

                IsInitializing = false;

                return;
            }

            await AddScanner();

            IsInitializing = false;
        }

        /// <summary>
        /// Uninitialize the scanner.
        /// </summary>
        public virtual Task Uninitialize()
        {
            // While Initialize is still running, the call returns without removing anything.
            if (IsInitializing)
            {
                return Task.CompletedTask;
            }

            RemoveScanner();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Raises the dispose event.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed && disposing)
            {
                // Unsubscribing first stops an AppStart message from restarting the scanner during
                // teardown.
                MessagingCenter.Unsubscribe<AppEventMessage>(this, "AppEvent");

                Uninitialize();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Return the container to which the scanner is rendered.
        /// </summary>
        /// <returns>The container.</returns>
        public virtual T GetContainer<T>() where T : class
        {
            // Returns null when no container is stored or the stored one is not a T.
            return scannerContainer as T;
        }

        #endregion


        #region abstract methods

        protected virtual Task AddScanner()
        {
            return Task.CompletedTask;
        }

        protected virtual Task RemoveScanner()
        {
            return Task.CompletedTask;
        }

        #endregion


        #region virtual methods

        public virtual Task LoadSettings()
        {
            return Task.CompletedTask;
        }

        public virtual Task StartScanning()
        {
            return Task.CompletedTask;
        }

        #endregion


        #region overriden methods

        /// <summary>
        /// Raises the results read by VIN scanner event.
        /// </summary>
        /// <param name="results">Results.</param>
        public virtual async Task ResultsRead(List<BarCodeScanResult> results)
        {
            // Results that arrive after the last event was AppClose are dropped, leaving the page
            // and the scanner as they are.
            if (appState == AppEventMessage.EventTypes.AppClose)
            {
                return;
            }
            
            // The page is popped with the results before the scanner is removed.
            await navigationService.PopPage(results, true, true);
            await Uninitialize();
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="exceptionInfo">Exception.</param>
        protected override void LogException(ExceptionLoggingInfo exceptionInfo)
        {
            // Sends every exception logged through the base path to the overload with alert
            // suppression turned on.
            LogException(exceptionInfo, true);
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="exceptionInfo">Exception.</param>
        /// <param name="suppressUninitializedAlerts">Sets whether alerts are suppressed.</param>
        protected void LogException(ExceptionLoggingInfo exceptionInfo, bool suppressUninitializedAlerts)
        {
            if (suppressUninitializedAlerts)
            {
                // With suppression on, an alert is shown only if the scanner is initialized; a
                // disposed service never shows one, whatever the flag.
                exceptionInfo.ShowAlert = IsInitialized;
            }

            if (IsDisposed)
            {
                exceptionInfo.ShowAlert = false;
            }

            exceptionInfo.IsObjectDisposed = IsDisposed;

            Logger.LogException(exceptionInfo);
        }

        #endregion
    }
}
