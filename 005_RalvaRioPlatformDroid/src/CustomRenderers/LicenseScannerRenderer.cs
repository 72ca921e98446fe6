using System;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.App;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using Com.Briretec.Syvavo.Droid.Bridge;
using static Com.Briretec.Syvavo.Droid.Bridge.Common;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Core.Rules;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.ServiceInterfaces;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Core.Pages.LicenseScannerPage), typeof(RalvaRio.Platform.Droid.CustomRenderers.LicenseScannerRenderer))]

namespace RalvaRio.Platform.Droid.CustomRenderers
{
    /// <summary>
    /// License scanner custom control & render.
    /// </summary>
    public class LicenseScannerRenderer : PageRenderer
    {
        #region Properties
        /// <summary>
        /// Bridge service listener.
        /// </summary>
        BridgeServiceListener bridgeServiceListener;

        /// <summary>
        /// Is class dispsoed.
        /// </summary>
        bool isDisposed;

        /// <summary>
        /// Delay before sending the alert.
        /// </summary>
        public const int SendAlertDelay = 500;

        /// <summary>
        /// The context.
        /// </summary>
        Android.Content.Context context;

        /// <summary>
        /// The license scanner page.
        /// </summary>
        LicenseScannerPage page => Element as LicenseScannerPage;

        /// <summary>
        /// The license scanner page model.
        /// </summary>
        public LicenseScannerPageModel PageModel => page?.BindingContext as LicenseScannerPageModel;

        /// <summary>
        /// Returns if the scanner mode is enhanced or basic.
        /// </summary>
        public LicenseScanResult.ScanModes CurrentScanMode
        {
            // Set from InitInfo.ScanMode each time the scanner starts, so it matches the mode the
            // bridge was started with.
            get;
            set;
        }

        /// <summary>
        /// Returns the current subscription id.
        /// </summary>
        public string CurrentSubscription
        {
            get
            {
                // Picks the subscription that matches the active mode; null until InitInfo has
                // been built.
                if (CurrentScanMode == LicenseScanResult.ScanModes.Enhanced)
                {
                    return initInfo?.EnhancedSubscription;
                }
                else
                {
                    return initInfo?.BasicSubscription;
                }
            }
        }

        /// <summary>
        /// Returns if the page has been loaded into memory.
        /// </summary>
        bool isLoaded => page != null && PageModel != null;

        /// <summary>
        /// The init info property.
        /// </summary>
        InitInfo initInfo;

        /// <summary>
        /// The initialization class for scanning a license.
        /// </summary>
        public InitInfo InitInfo
        {
            get
            {
                // Built once and cached, so the EnhancedSubscription read here is whatever the
                // page model held on first access; later changes are not picked up.
                if (initInfo == null)
                {
                    initInfo = new InitInfo();

                    initInfo.UserName = ServiceHelper.AppService.FrameworkSettings.LicenseScanner.UserName ?? string.Empty;
                    initInfo.Password = ServiceHelper.AppService.FrameworkSettings.LicenseScanner.Password ?? string.Empty;
                    initInfo.BasicSubscription = ServiceHelper.AppService.FrameworkSettings.LicenseScanner.SubscriptionId;
                    initInfo.EnhancedSubscription = PageModel?.EnhancedSubscription;
                    initInfo.FacialMatchEndpoint = Constants.LicenseScanner.ValridexInitInfo.FacialMatchEndpoint;
                    initInfo.HealthInsuranceEndpoint = Constants.LicenseScanner.ValridexInitInfo.HealthInsuranceEndpoint;
                    initInfo.AssureIdEndpoint = Constants.LicenseScanner.ValridexInitInfo.AssureIdEndpoint;
                    initInfo.AcasEndpoint = Constants.LicenseScanner.ValridexInitInfo.AcasEndpoint;
                    initInfo.OzoneEndpoint = Constants.LicenseScanner.ValridexInitInfo.OzoneEndpoint;

                    // The mode is matched by name between the rules enum and the SDK enum, so the
                    // member names in both must stay identical.
                    initInfo.ScanMode = ScanModes.ValueOf(UserRules.LicenseScannerMode(initInfo.EnhancedSubscription).ToString());
                    // The mode toggle is shown only when enhanced scanning is allowed.
                    initInfo.ShowScanModeButton = initInfo.ScanMode == ScanModes.Enhanced;
                }

                return initInfo;
            }
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context">The context.<param>
        public LicenseScannerRenderer(Android.Content.Context context) : base(context)
        {
            // The subscription lets a Restart message restart the scanner without the page being
            // rebuilt.
            this.context = context;

            // Init scanner control view
            MessagingCenter.Subscribe<LicenseScannerMessage>(this, "LicenseScannerMessage", (LicenseScannerMessage result) =>
            {                
                if (result.Command == LicenseScannerMessage.CommandTypes.Restart)
                {
                    InitScanner();
                }
            });
        }


        
        #region Local Methods

        /// <summary>
        /// Initializes the scanner.
        /// </summary>
        void InitScanner()
        {
            try
            {
                // Messages can still come in after disposal; this check stops the bridge from
                // being restarted on a dead renderer.
                if (isDisposed)
                    return;

                // Stops the previous scan session before starting a new one, so the shared
                // BridgeService never carries two listeners.
                if (bridgeServiceListener != null)
                {
                    BridgeService.Instance.Stop();
                    bridgeServiceListener.ReleaseResources();
                }
                
                var subscriptionMessage = UserRules.CheckLicenseScannerConfiguration(InitInfo.EnhancedSubscription);

                // A non-empty message means enhanced scanning is misconfigured; the scan still
                // goes ahead, in basic mode, once the alert is closed.
                if (!string.IsNullOrEmpty(subscriptionMessage))
                {
                    ServiceHelper.LoggingService.LogEvent(LicenseScannerEventLoggingInfo.CreateAppCenterEvent(PageModel?.Customer, PageModel?.Opportunity?.id, PageModel?.Opportunity, CurrentSubscription, CurrentScanMode, LicenseScannerEventLoggingInfo.EventTypes.ImproperSetup));

                    // Default to basic
                    InitInfo.ScanMode = ScanModes.Basic;
                    InitInfo.ShowScanModeButton = false;

                    MessagingCenter.Send<AlertMessage>(new AlertMessage("License Scanner", subscriptionMessage, 0, new Action(StartScanner), "OK"), "AlertMessage");
                }
                else
                {
                    StartScanner();
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(InitScanner)), string.Format(ExceptionMessages.GenericExceptionFormat, "initialize the license scanner"), showAlert: true, sendAlertDelay: SendAlertDelay));
                GoBack();
            }
        }

        /// <summary>
        /// Starts the license scanner.
        /// </summary>
        void StartScanner()
        {
            try
            {
                // Converts the SDK enum by ordinal, which depends on both enums keeping the same
                // member order.
                CurrentScanMode = (LicenseScanResult.ScanModes)InitInfo.ScanMode.Ordinal();
                bridgeServiceListener = new BridgeServiceListener(this);
                BridgeService.Instance.InitListener(bridgeServiceListener);
                BridgeService.Instance.Start(Context, InitInfo);
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(StartScanner)), string.Format(ExceptionMessages.GenericExceptionFormat, "start the license scanner"), showAlert: true, sendAlertDelay: SendAlertDelay));
                GoBack();
            }
        }

        /// <summary>
        /// Release all resources.
        /// </summary>
        void ReleaseResources()
        {
            // Also stops the shared bridge and drops the listener; GoBack and GotScanResult call
            // this once the page model has finished with the scan.
            MessagingCenter.Unsubscribe<LicenseScannerMessage>(this, "LicenseScannerMessage");
            BridgeService.Instance.Stop();

            // Release bridge listener.
            bridgeServiceListener?.ReleaseResources();
            bridgeServiceListener = null;
        }

        /// <summary>
        /// Release managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">Is Disposing.
        protected override void Dispose(bool disposing)
        {
            // Only marks disposal on the managed path; the isDisposed flag blocks any later
            // InitScanner.
            if (disposing)
            {
                MessagingCenter.Unsubscribe<LicenseScannerMessage>(this, "LicenseScannerMessage");
                isDisposed = true;
            }
           
            base.Dispose(disposing);
        }
        #endregion

        #region Element Changing
        /// <summary>
        /// On element changed.
        /// </summary>
        /// <param name="e">Element changed event arguments.</param>
        protected async override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            try
            {
                base.OnElementChanged(e);

                // Quits early until both the page and its binding context exist, as the scanner
                // needs the page model.
                if (!isLoaded)
                    return;

                if (!ServiceHelper.AppService.IsInitialized)
                {
                    // Don't allow navigating to another page before the app is initialized.
                    return;
                }

                // Workaround for cropping full screen camera.
                SetBackgroundColor(Android.Graphics.Color.White);

                // The enhanced subscription has to be loaded before InitScanner first reads
                // InitInfo, as InitInfo caches it.
                await PageModel.GetEnhancedSubscription();

                InitScanner();
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(OnElementChanged)), string.Format(ExceptionMessages.GenericExceptionFormat, "initialize the license scanner"), showAlert: true, sendAlertDelay: SendAlertDelay));
            }
        }
        #endregion

        #region Bridge Listener Callbacks
        /// <summary>
        /// Sent back when the license scanner has been cancelled by the user or if another error has occured during the initial scan.
        /// </summary>
        /// <param name="exitMessage">An error message to display.</param>
        public async void GoBack(string exitMessage = null)
        {
            // Returns early when the page is gone, so there is no navigation and no release of
            // resources.
            if (PageModel == null)
                return;

            PageModel.IsLoadingData = false;

            if (string.IsNullOrEmpty(exitMessage))
            {
                await PageModel.GoBack();
                ReleaseResources();
            }
            else
            {
                // The delay gives the loading indicator time to clear before the alert is shown
                // and the page is closed.
                ThreadHelper.InvokeOnMainThread(async () =>
                {
                    if (PageModel == null)
                        return;

                    PageModel.DisplayAlert("License Scanner", exitMessage, 0, accept: "OK");

                    await PageModel.GoBack();
                    ReleaseResources();
                }, SendAlertDelay);
            }
        }

        /// <summary>
        /// The license scanner ha been successful.
        /// </summary>
        /// <param name="licenseScanResult">The license scan result.</param>
        public void GotScanResult(LicenseScanResult licenseScanResult)
        {
            ThreadHelper.InvokeOnMainThread(async () =>
            {
                if (PageModel == null)
                    return;

                PageModel.IsLoadingData = false;
                await PageModel.GotScanResult(licenseScanResult);
                ReleaseResources();
            });
        }

        /// <summary>
        /// Starts the loading indicator. 
        /// </summary>
        public void StartLoading()
        {
            ThreadHelper.InvokeOnMainThread(() =>
            {
                if (PageModel != null)
                    PageModel.IsLoadingData = true;
            });
        }

        /// <summary>
        /// Stops the loading indicator.
        /// </summary>
        public void StopLoading()
        {
            ThreadHelper.InvokeOnMainThread(() =>
            {
                if (PageModel != null)
                    PageModel.IsLoadingData = false;
            });
        }

        /// <summary>
        /// Gets the message of a scanner error.
        /// </summary>
        /// <returns>The error message.</returns>
        public string GetErrorMessage(CommonError error)
        {
            // Gives a fixed text for a null error or a null message, so the caller always gets a
            // non-null string.
            return error?.Message ?? "An unknown exception occured.";
        }
        #endregion
    }
}
