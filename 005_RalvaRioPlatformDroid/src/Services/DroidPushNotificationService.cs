/*
 * Android side of push notifications, layered over a shared base service. Init must run first to
 * store the context and main activity type in static fields, which IsEnabledInSettings and the
 * notification-posting path read. Token lookup falls back to a value kept in default shared
 * preferences. Incoming notifications play a system sound while the app is in the foreground, and
 * the Invalid event type posts a system notification that opens the main activity.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Preference;
using RalvaRio.Core.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Java.Lang;
using Application = Android.App.Application;
using Exception = System.Exception;
using Type = System.Type;

namespace RalvaRio.Platform.Droid.Services
{
    public class DroidPushNotificationService : PushNotificationService
    {
        /// <summary>
        /// Shared by every instance and null until Init is called.
        /// </summary>
        static Context context;
        static Type mainActivityType;
        /// <summary>
        /// Preferences key read only as a fallback when the base service returns no token.
        /// </summary>
        private static string DEPRECATED_TOKEN_KEY = "device_token";

        public DroidPushNotificationService(IAppService appService, INavigationService navigationService, ILoggingService logger) : base(appService, navigationService, logger)
        {
        }

        public static void Init(Context context, Type mainActivityType)
        {
            DroidPushNotificationService.context = context;
            DroidPushNotificationService.mainActivityType = mainActivityType;
        }

        /// <summary>
        /// Prefers the base service's token. Otherwise it reads the preference value and saves it
        /// through SaveToken even when it is empty, so that case returns an empty string rather
        /// than null. Null comes back only after a logged exception.
        /// </summary>
        protected override async Task<string> GetToken()
        {
            try
            {
                string token = await base.GetToken();
                if (!string.IsNullOrEmpty(token))
                {
                    return token;
                }

                #region Deprecated
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
                token = prefs.GetString(DEPRECATED_TOKEN_KEY, string.Empty);
                await SaveToken(token);
                return token;
                #endregion
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "GetToken")));
            }

            return null;
        }

        /// <summary>
        /// Reports true only if notifications are enabled for the app and, from OS version 8, the
        /// default channel exists with an importance other than None; a missing channel counts as
        /// disabled. Any exception is logged and yields false.
        /// </summary>
        public override Task<bool> IsEnabledInSettings()
        {
            try
            {
                NotificationManagerCompat manager = NotificationManagerCompat.From(Application.Context);

                bool areNotificationsEnabled = manager.AreNotificationsEnabled();

                if (areNotificationsEnabled)
                {
                    if (AppService.OsVersion.Major >= 8)
                    {
                        // Reads the static context, so if Init was never called this throws and
                        // the method reports false.
                        string channelID = context.Resources.GetString(Resource.String.default_notification_channel_id);

                        var notificationChannel = manager.GetNotificationChannel(channelID);
                        areNotificationsEnabled = notificationChannel != null && notificationChannel.Importance != NotificationImportance.None;
                    }
                }

                return Task.FromResult(areNotificationsEnabled);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "IsEnabledInSettings")));
            }

            return Task.FromResult(false);
        }

        public override void NotificationReceived(PushNotification pushNotification)
        {
            try
            {
                // A notification that fails CanProcess is logged as an exception and nothing else
                // happens, not even the base processing.
                if (!CanProcess(pushNotification))
                {
                    throw new Exception($"Push Notification cannot be processed. Title = {pushNotification?.Title}, EventTypeId = {pushNotification?.EventTypeId}, EventType = {pushNotification?.EventType}");
                }

                base.NotificationReceived(pushNotification);

                // The sound is played here only while the app is in the foreground.
                if (AppService.IsInForeground && pushNotification.PlaySound)
                {
                    Android.Net.Uri uri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                    Ringtone ringtone = RingtoneManager.GetRingtone(Application.Context, uri);
                    ringtone.Play();
                }

                // Only the Invalid (unknown) event type posts a system notification here. Other types are
                // handled only by the base class.
                switch (pushNotification.EventType)
                {

                    case PushNotification.NotificationEventTypes.Invalid:
                        {
                            Intent intent = new Intent(context, mainActivityType);
                            PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable);

                            Android.App.TaskStackBuilder stackBuilder = Android.App.TaskStackBuilder.Create(context);
                            stackBuilder.AddNextIntent(intent);
                            stackBuilder.AddParentStack(Class.FromType(mainActivityType));

                            // OneShot lets the pending intent fire only once; Immutable stops the
                            // intent from being altered by whoever fires it.
                            PendingIntent pendingIntent = stackBuilder.GetPendingIntent(0, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable);

                            Notification.Builder notificationBuilder = Helpers.PushNotifications.GetNotificationBuilder(
                                context,
                                pushNotification.TitleDisplay,
                                pushNotification.BodyDisplay,
                                pendingIntent,
                                true,
                                false,
                                pushNotification.PlaySound
                            );

                            Notification notification = notificationBuilder.Build();

                            NotificationManager manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                            // Every such notification uses id 0, so a new one replaces the
                            // previous one if it is still shown.
                            manager.Notify(0, notification);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "NotificationReceived")));
            }
        }
    }
}
