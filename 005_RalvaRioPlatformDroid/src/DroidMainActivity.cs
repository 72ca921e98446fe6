/*
 * Hosts the Xamarin.Forms app on Android and connects it to platform features. OnCreate sets up
 * the Forms runtime, plugins, custom renderers and the FreshIOC registrations before loading App,
 * then turns a push notification in the launch intent into a pending navigation. Shared code
 * reaches back into the activity through MessagingCenter: messages asking to start an activity for
 * a result or to request permissions are handled here. Lifecycle and low-memory changes go out as
 * "AppEvent" messages. Activity results flow back through the ActivityResult event and a one-shot
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ImageCircle.Forms.Plugin.Droid;
using Rg.Plugins.Popup;
using Plugin.CurrentActivity;
using Xamarin.Essentials;
using Android.Gms.Common;
using Android.Util;

using FreshMvvm;
using Plugin.Permissions;
using AndroidX.Core.App;
using AndroidX.Core.Content;

using RalvaRio.Core.DataProviders;
using RalvaRio.Core.Services;
using RalvaRio.Platform.Droid.Services;
using static RalvaRio.Platform.Droid.Helpers;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Controls.Android.CustomRenderers;
using RalvaRio.Controls.Android.Models;

namespace RalvaRio.Platform.Droid
{
    [Activity(Label = "Sample Dealer Hub", Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    [IntentFilter(new[] { "ANGLimitlessShowroomDroid.auto-login" }, Categories = new[] { Intent.CategoryDefault })]
    public class DroidMainActivity : FormsAppCompatActivity
    {
        // Copied into AppGlobalData at the very start of OnCreate, before base.OnCreate and before
        // any service is registered.
        private static string AzureInsightsAppId = "YOUR_AZURE_INSIGHTS_APP_ID";
        private static string AzureInsightsAPIKey = "YOUR_AZURE_INSIGHTS_API_KEY";


        // Starts as an empty delegate, so raising it never depends on a subscriber being present;
        // OnActivityResult raises it for every result, before the one-shot callback runs.
        public event EventHandler<ActivityResultEventArgs> ActivityResult = delegate { };

        // Subscriptions are made in the constructor with this activity as subscriber, so they
        // exist before OnCreate runs and senders in shared code can reach StartActivity and
        // RequestPermissions at any time afterwards.
        public DroidMainActivity()
        {
            // subscribe to all internal messages
            Xamarin.Forms.MessagingCenter.Subscribe<StartActivityMessage>(this, "StartActivityMessage", message =>
            {
                // The message's callback is stored in the single callback slot; OnActivityResult
                // invokes it when the started activity returns.
                StartActivity(message.Intent, message.RequestCode, message.Callback);
            });

            Xamarin.Forms.MessagingCenter.Subscribe<RequestAndroidPermissionMessage>(this, "RequestAndroidPermissionMessage", message =>
            {
                // Both fields are passed on; RequestPermissions uses the single permission only
                // when the array is null.
                RequestPermissions(message.Permissions, message.Permission);
            });
        }

        // The order of these steps matters: the layout resources come before base.OnCreate, Forms
        // and plugins are set up before RegisterIoC, services are registered before
        // LoadApplication, and the launch intent is processed last, after App is loaded.
        protected override void OnCreate(Bundle bundle)
        {
            // this is your app id and api key from Azure Insights
            AppGlobalData.Current_AzureInsightsApplicationID = AzureInsightsAppId;
            AppGlobalData.Current_AzureInsightsAPIkey = AzureInsightsAPIKey;

            // this tells xamarin forms android to use the tabbar
            FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabbar;
            // this tells xamarin forms android to use the toolbar
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;

            // The tab bar and toolbar layouts are assigned above because the Forms app-compat
            // activity reads them during base.OnCreate.
            base.OnCreate(bundle);

            // new essentials plugin initialization
            Xamarin.Essentials.Platform.Init(this, bundle);

            // new current activity plugin initialization
            CrossCurrentActivity.Current.Activity = this;

            ExtendedMasterDetailPageRenderer.Init(this);
            ExtendedNavigationPageRenderer.Init(this);
            ExtendedEntryRenderer.Init();
            ExtendedContentViewRenderer.Init();
            ImageCircleRenderer.Init();

            //Popup plugin initialization
            Rg.Plugins.Popup.Popup.Init(this);

            Xamarin.Forms.Forms.Init(this, bundle);

            // Runs before LoadApplication, so the FreshIOC registrations and the platform service
            // initialisers are in place by the time App is constructed.
            RegisterIoC();

            // checks pushnotification availability for android devices
            PlayServicesAvailable();

            // load the app
            LoadApplication(new App());

            Xamarin.FormsMaps.Init(this, bundle);

            // Notification channels exist only from Android 8 on, so older devices skip this step.
            if (ServiceHelper.AppService.OsVersion.Major >= 8)
            {
                PushNotifications.CreateNotificationChannel(this);
            }

            // Handles a cold start from a tapped notification; OnNewIntent covers the case where
            // the activity is already running and receives a new intent.
            ProcessBackgroundNotifications(this.Intent);
        }

        // Any failure is logged without an alert, so a malformed intent neither shows a dialog nor
        // escapes this callback.
        protected override void OnNewIntent(Intent intent)
        {
            try
            {
                base.OnNewIntent(intent);

                this.ProcessBackgroundNotifications(intent);
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                   caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "OnNewIntent"),
                                                                                   showAlert: false));
            }
        }

        // Turns the extras of a notification-launched intent into a PushNotification and stores it
        // as PendingNavigation instead of delivering it at once. Intents without extras, or
        // without the "google.message_id" key, are ignored.
        private void ProcessBackgroundNotifications(Intent intent)
        {
            // get the entry point based on whether or not a push notification was provided
            if (intent?.Extras == null)
            {
                return;
            }

            // if a push notification was provided, extract it and send it to the push notification service
            if (intent.Extras.ContainsKey("google.message_id"))
            {
                // Exactly these six keys are copied. Bundle.GetString returns null for a missing
                // key, so absent fields become null values rather than missing entries. For
                // example, an intent that carries only title and message yields a six-entry
                // dictionary with four nulls.
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("title", intent.Extras.GetString("title"));
                data.Add("message", intent.Extras.GetString("message"));
                data.Add("badge", intent.Extras.GetString("badge"));
                data.Add("sound", intent.Extras.GetString("sound"));
                data.Add("messagetwo", intent.Extras.GetString("messagetwo"));
                data.Add("notificationEventTypeId", intent.Extras.GetString("notificationEventTypeId"));
                PushNotification notification = PushNotifications.GetNotification(data);
                // Marked Background to set it apart from the Foreground deliveries made by
                // FCMMessagingService.OnMessageReceived.
                notification.DeliveryType = PushNotification.DeliveryTypes.Background;
                ServiceHelper.PushNotificationService.PendingNavigation = notification;
            }
        }

        // Virtual, so a derived activity can replace or extend these registrations; the service
        // initialisers in the region below run after the registrations.
        public virtual void RegisterIoC()
        {
            // Freshmvvm Shared IOC
            FreshIOC.Container.Register<ILoggingService, LoggingService>().AsSingleton();
            FreshIOC.Container.Register<IAmplitudeService, DroidAmplitudeService>();
            FreshIOC.Container.Register<IPersistenceService, PersistenceService>().AsSingleton();
            FreshIOC.Container.Register<ISecurityService, DroidSecurityService>();
            FreshIOC.Container.Register<IPushNotificationService, DroidPushNotificationService>().AsSingleton();
            FreshIOC.Container.Register<IFileService, DroidFileService>().AsSingleton();
            FreshIOC.Container.Register<IBarCodeScannerService, DroidBarCodeScannerService>();
            FreshIOC.Container.Register<IMediaService, DroidMediaService>().AsSingleton();

            #region Services Initializers

            // Each static initialiser receives this activity; the push notification service also
            // receives the activity's concrete type.
            DroidAppService.Init(this);
            DroidAmplitudeService.Init(this);
            DroidSecurityService.Init(this);
            DroidPushNotificationService.Init(this, this.GetType());
            AndroidDeviceOrientation.Init(this);
            AndroidPrintService.Init(this);

            #endregion
        }

        // Results are forwarded to Plugin.Permissions so that plugin can complete the requests it
        // made. Requests sent by RequestPermissions below, all with request code 1, also arrive
        // here.
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // An open popup takes the back press first: Rg.Plugins.Popup closes the one on top.
            if (Rg.Plugins.Popup.Popup.SendBackPressed())
                return;
            // Back presses go first to an open popup, then to the Forms navigation stack, and at
            // the root to an exit dialog. base.OnBackPressed is never called, and when the
            // resolved navigation service is null the press does nothing.
            INavigationService navigation = FreshIOC.Container.Resolve<INavigationService>();
            if (navigation != null)
            {
                if (navigation.CanGoBack())
                {
                    navigation.PopPage();
                }
                else
                {
                    var builder = new Android.App.AlertDialog.Builder(this);
                    builder.SetTitle("Exit Application");
                    builder.SetMessage("Would you like to exit the application?");
                    builder.SetPositiveButton("Exit", (senderAlert, args) => {
                        // Finish closes this activity, and FinishAffinity also closes the
                        // activities below it in the task that share its affinity.
                        this.Finish();
                        this.FinishAffinity();
                    });

                    builder.SetNegativeButton("Cancel", (senderAlert, args) => {
                        // Cancel only dismisses the dialog; the app stays on the root page.
                        return;
                    });

                    Dialog dialog = builder.Create();
                    dialog.Show();
                }
            }
        }

        /// <summary>
        /// checks to determine whether google play are present/available
        /// </summary>
        private bool PlayServicesAvailable()
        {
            // There are three outcomes: success returns true; a user-resolvable error is logged
            // and returns false; any other error is logged, finishes the activity and returns
            // false. An exception thrown during the check is logged and also returns false.
            try
            {
                int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
                if (resultCode != ConnectionResult.Success)
                {
                    if (GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                    {
                        // The library's error text is included so that the log names the specific
                        // cause.
                        Exception ex = new Exception("Google Play Services are not available. Error: " + GoogleApiAvailability.Instance.GetErrorString(resultCode));
                        ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                           caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "PlayServicesAvailable"),
                                                                                           showAlert: false));

                    }
                    else
                    {
                        Exception ex = new Exception("Google Play Services are not available.");
                        ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                           caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "PlayServicesAvailable"),
                                                                                           showAlert: false));
                        // Finish does not stop OnCreate, which continues after this method
                        // returns.
                        Finish();
                    }
                    return false;
                }
                else
                {
                    Log.Debug("no error: ", "Google Play Services is available.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                   caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "PlayServicesAvailable"),
                                                                                   showAlert: false,
                                                                                   appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "check google play services availability")));
            }

            return false;
        }

        // Only one callback is held. A second call made before the first result arrives replaces
        // the stored callback, so the earlier one is never invoked. A failure to launch shows an
        // alert to the user.
        public void StartActivity(Intent intent, int requestCode, Action<int, Result, Intent> resultCallback)
        {
            try
            {
                activityResultCallback = resultCallback;
                StartActivityForResult(intent, requestCode);
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                   caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "StartActivity"),
                                                                                   showAlert: true,
                                                                                   appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "open the view")));
            }
        }
        // One-shot slot: StartActivity sets it, and OnActivityResult clears it after its first
        // use.
        private Action<int, Result, Intent> activityResultCallback;
        // Each result is handled in order: ActivityResult subscribers first, then base, then the
        // stored callback. Exceptions are logged with an alert.
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                ActivityResult?.Invoke(this, new ActivityResultEventArgs
                {
                    RequestCode = requestCode,
                    ResultCode = resultCode,
                    Data = data
                });

                // base.OnActivityResult is called for every result.
                base.OnActivityResult(requestCode, resultCode, data);

                // The callback is not matched against the request code, so it fires for the first
                // result to arrive, whichever request produced it, and is then cleared.
                if (activityResultCallback != null)
                {
                    activityResultCallback(requestCode, resultCode, data);
                    activityResultCallback = null;
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                   caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "OnActivityResult"),
                                                                                   showAlert: true,
                                                                                   appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "handle the data returned from the view")));
            }
        }

        // Maps Android trim levels to the app's own severity and broadcasts it as an "AppEvent"
        // message. Background maps to Moderate, Moderate to Low, and RunningCritical and Complete
        // to Critical; any other level sends nothing. base.OnTrimMemory runs last in every case.
        public override void OnTrimMemory([GeneratedEnumAttribute] TrimMemory level)
        {
            AppEventLoggingInfo.LowMemorySeverityLevels? severity = null;
            switch (level)
            {
                case TrimMemory.Background:
                    severity = AppEventLoggingInfo.LowMemorySeverityLevels.Moderate;
                    break;
                case TrimMemory.Moderate:
                    severity = AppEventLoggingInfo.LowMemorySeverityLevels.Low;
                    break;

                case TrimMemory.RunningCritical:
                case TrimMemory.Complete:
                    severity = AppEventLoggingInfo.LowMemorySeverityLevels.Critical;
                    break;
            }

            if (severity != null)
            {
                // Only levels that matched a case in the switch reach this send, so
                // GetValueOrDefault always reads a set value.
                MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.LowMemoryNotification)
                {
                    LowMemorySeverity = severity.GetValueOrDefault()
                }, "AppEvent");
            }

            base.OnTrimMemory(level);
        }

        // Asks for all ungranted permissions in one request with request code 1. Permissions
        // already granted are skipped.
        public void RequestPermissions(string[] permissions = null, string permission = "")
        {
            // Request multiple permissions
            if (permissions != null)
            {
                // Example: with CAMERA already granted and a location permission not yet granted,
                // the request holds only the location permission. An empty array, or one whose
                // permissions are all granted, sends no request at all.
                var pending = new List<string>();
                foreach (var item in permissions)
                {
                    var grant_status = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, item);
                    if (grant_status != Android.Content.PM.Permission.Granted)
                    {
                        pending.Add(item);
                    }
                }
                if (pending.Count > 0)
                {
                    AndroidX.Core.App.ActivityCompat.RequestPermissions(this, pending.ToArray(), 1);
                }
            }
            else // Request a single permission
            {
                // Reached only when no array is given. It uses the same request code 1, so
                // OnRequestPermissionsResult cannot tell single and multiple requests apart by
                // code.
                var grant_status = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, permission);
                if (grant_status != Android.Content.PM.Permission.Granted)
                {
                    AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new String[] { permission }, 1);
                }
            }
        }

        #region Activity Life-Cycle Methods

        protected override void OnPause()
        {
            // The event is logged and broadcast before base.OnPause. The PerformAction delegate
            // travels with the Pause and Resume messages so that receivers can ask this activity
            // to start or stop the geolocator.
            ServiceHelper.LoggingService.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.Paused));
            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.Pause, PerformAction), "AppEvent");
            base.OnPause();
        }

        protected override void OnResume()
        {
            // base.OnResume runs first here, the reverse of OnPause. After the Resume broadcast,
            // the stop command is sent on every resume.
            base.OnResume();
            ServiceHelper.LoggingService.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.Resumed));
            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.Resume, PerformAction), "AppEvent");
            PerformAction(Constants.Services.Commands.StopGeolocatorService);
        }

        protected override void OnDestroy()
        {
            ServiceHelper.LoggingService.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.Terminated));
            // Unlike the Pause and Resume messages, the Destroy message carries no action
            // delegate.
            MessagingCenter.Send(new AppEventMessage(AppEventMessage.EventTypes.Destroy), "AppEvent");
            base.OnDestroy();
        }

        // Compares the action against the two command constants; any other string does nothing.
        // Start launches DroidGeolocatorService as a foreground service, while stop does not touch
        // the service directly but sends a StopUpdate GeolocatorMessage. Exceptions are logged
        // without an alert.
        void PerformAction(string action)
        {
            try
            {
                if (action == Constants.Services.Commands.StartGeolocatorService)
                {
                    var serviceIntent = new Intent(this, typeof(DroidGeolocatorService));
                    serviceIntent.SetAction("DroidGeolocatorService.ACTION.START_SERVICE");
                    StartForegroundServiceCompat(serviceIntent);
                }

                if (action == Constants.Services.Commands.StopGeolocatorService)
                {
                    MessagingCenter.Send(new GeolocatorMessage() { Command = GeolocatorMessage.CommandTypes.StopUpdate }, "GeolocatorMessage");
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                   caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "PerformAction"),
                                                                                   showAlert: false));
            }
        }

        private void StartForegroundServiceCompat(Intent intent)
        {
            // Android 8 and later require StartForegroundService for a service that must run in
            // the foreground; earlier versions only offer StartService.
            if(ServiceHelper.AppService.OsVersion.Major >= 8)
            {
                this.StartForegroundService(intent);
            }
            else
            {
                this.StartService(intent);
            }
        }
        #endregion

        // Carries the three arguments of one OnActivityResult call to ActivityResult subscribers.
        public class ActivityResultEventArgs : EventArgs
        {
            public int RequestCode { get; set; }
            public Result ResultCode { get; set; }
            public Intent Data { get; set; }
        }
    }
}
