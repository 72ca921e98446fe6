/*
 * Runs an Android foreground service that gathers location updates from the Geolocator plugin into
 * a list while the app keeps working in the background. A start intent checks location permission,
 * creates a fresh list, hooks the locator's position and error events and, on the first start
 * only, posts a persistent notification. The service listens on MessagingCenter: a Stop command
 * detaches the events, sends the gathered positions back as a ProcessUpdates message and ends the
 * service, while a logout ends it without sending them. OnDestroy unsubscribes, cancels the
 * notification and drops the locator.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Xamarin.Forms;
using ExceptionMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;

namespace RalvaRio.Platform.Droid.Services
{
    [Service]
    public class DroidGeolocatorService : Android.App.Service
    {
        #region Constants

        /// <summary>
        /// The same id goes to StartForeground and to Cancel in OnDestroy, so both act on one
        /// notification.
        /// </summary>
        public const int SERVICE_RUNNING_NOTIFICATION_ID = 10000;
        /// <summary>
        /// Only this action makes OnStartCommand begin collecting; any other action or a null
        /// intent leaves the service idle.
        /// </summary>
        public const string ACTION_START_SERVICE = "DroidGeolocatorService.ACTION.START_SERVICE";
        public const string ACTION_STOP_SERVICE = "DroidGeolocatorService.ACTION.STOP_SERVICE";

        #endregion

        #region Fields

        private IGeolocator locator;
        /// <summary>
        /// True from the first permitted start until Stop or OnDestroy; it keeps StartForeground
        /// from running twice and makes Stop do nothing when collection never began.
        /// </summary>
        private bool isStarted;
        /// <summary>
        /// Static, so the value set by Init is shared by every instance of the service.
        /// </summary>
        private static Type mainActivityType;
        /// <summary>
        /// Replaced on each accepted start, so a repeated start intent discards the positions
        /// collected so far.
        /// </summary>
        private List<PositionEventArgs> positionUpdatesList = new List<PositionEventArgs>();

        #endregion

        #region Public Methods

        public static void Init(Type activityType)
        {
            mainActivityType = activityType;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // A Stop command hands the collected positions over before the service ends.
            MessagingCenter.Subscribe<GeolocatorMessage>(this, "GeolocatorMessage", message =>
            {
                if (message.Command == GeolocatorMessage.CommandTypes.Stop)
                {
                    Stop(true);
                }
            });

            // Logout ends the service without sending the collected positions anywhere.
            MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", message =>
            {
                if (message.AppEvent == AppEventMessage.EventTypes.Logout)
                {
                    Stop(false);
                }
            });
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            try
            {
                if (intent?.Action == ACTION_START_SERVICE)
                {
                    // Wait blocks the calling thread until the permission check finishes; Task.Run
                    // runs the async check on the thread pool, so its continuations do not need
                    // the blocked thread.
                    Task<bool> permissionTask = Task.Run(async () => await ServiceHelper.PermissionService.CheckPermission<LocationPermission>());
                    permissionTask.Wait();
                    bool hasPermission = permissionTask.Result;

                    if (hasPermission)
                    {
                        positionUpdatesList = new List<PositionEventArgs>();
                        locator = CrossGeolocator.Current;
                        // AttachLocatorEvents removes the handlers before adding them, so repeated
                        // starts leave each handler subscribed once.
                        AttachLocatorEvents();

                        if (!isStarted)
                        {
                            RegisterForegroundService();
                            isStarted = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), "OnStartCommand"), string.Format(ExceptionMessages.GenericExceptionFormat, "start the geolocator service"), false, 0, null));
            }

            // Sticky asks Android to recreate the service after the system kills it; the restart
            // normally arrives with a null intent, which the action check ignores.
            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Binding is not supported; the service is driven by intents and MessagingCenter messages.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override void OnDestroy()
        {
            try
            {
                MessagingCenter.Unsubscribe<GeolocatorMessage>(this, "GeolocatorMessage");
                MessagingCenter.Unsubscribe<AppEventMessage>(this, "AppEvent");

                NotificationManager notificationManager = GetSystemService(NotificationService) as NotificationManager;
                notificationManager?.Cancel(SERVICE_RUNNING_NOTIFICATION_ID);

                ReleaseLocator();
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), "OnDestroy"), null, false, 0, null));
            }
            finally
            {
                // Placed in finally so the flag resets even when unsubscribing or cancelling the
                // notification throws.
                isStarted = false;
                base.OnDestroy();
            }
        }

        #endregion

        #region Private Methods

        private void AttachLocatorEvents()
        {
            if (locator == null)
            {
                return;
            }

            // Removing a handler that is not attached has no effect, so detaching first is
            // harmless and prevents duplicate subscriptions.
            DetachLocatorEvents();
            locator.PositionChanged += Locator_PositionChanged;
            locator.PositionError += Locator_PositionError;
        }

        private void DetachLocatorEvents()
        {
            if (locator == null)
            {
                return;
            }

            locator.PositionChanged -= Locator_PositionChanged;
            locator.PositionError -= Locator_PositionError;
        }

        private void ReleaseLocator()
        {
            DetachLocatorEvents();
            locator = null;
        }

        /// <summary>
        /// Callers pass false to end the service without publishing the positions collected so far.
        /// </summary>
        private void Stop(bool processUpdates = true)
        {
            try
            {
                if (isStarted)
                {
                    // The list itself is sent rather than a copy, so detaching first stops new
                    // positions from being added while receivers read it.
                    DetachLocatorEvents();

                    if (processUpdates)
                    {
                        MessagingCenter.Send(new GeolocatorMessage
                        {
                            Command = GeolocatorMessage.CommandTypes.ProcessUpdates,
                            PositionUpdates = positionUpdatesList
                        }, "GeolocatorMessage");
                    }

                    // StopForeground(true) also removes the notification; StopSelf then leads
                    // Android to call OnDestroy, which releases the locator.
                    StopForeground(true);
                    StopSelf();
                    isStarted = false;
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), "Stop"), string.Format(ExceptionMessages.GenericExceptionFormat, "stop the geolocator service"), false, 0, null));
            }
        }

        private void RegisterForegroundService()
        {
            try
            {
                string title = ServiceHelper.AppService.AppName;
                string message = "Test Drive services are running in the background.";
                Notification.Builder builder = Helpers.PushNotifications.GetNotificationBuilder(this, title, message, null, true, true, false);
                Notification notification = builder.Build();
                StartForeground(SERVICE_RUNNING_NOTIFICATION_ID, notification);
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), "RegisterForegroundService"), null, false, 0, null));
            }
        }

        private PendingIntent BuildIntentToShowMainActivity()
        {
            Intent intent = new Intent(this, mainActivityType);
            PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);

            TaskStackBuilder stackBuilder = TaskStackBuilder.Create(this);
            stackBuilder.AddNextIntent(intent);
            stackBuilder.AddParentStack(Java.Lang.Class.FromType(mainActivityType));

            // OneShot makes the pending intent usable only once; the task stack lets back
            // navigation go through the activity's parent stack.
            PendingIntent pendingIntent = stackBuilder.GetPendingIntent(0, PendingIntentFlags.OneShot);
            return pendingIntent;
        }

        private void Locator_PositionChanged(object sender, PositionEventArgs e)
        {
            // Each update is appended in arrival order with no size limit until Stop sends the
            // list or a new start replaces it.
            positionUpdatesList?.Add(e);
        }

        private void Locator_PositionError(object sender, PositionErrorEventArgs e)
        {
            // The error value is wrapped in an exception so it goes through the same logging call
            // as the other failures.
            Exception ex = new Exception(string.Format("Geolocator Service: {0}", e.Error));
            ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), "Locator_PositionError"), null, false, 0, null));
        }

        #endregion
    }
}
