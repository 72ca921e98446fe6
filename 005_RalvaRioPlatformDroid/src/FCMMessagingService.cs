/*
 * Handles Firebase Cloud Messaging callbacks. A new token is registered with the push notification
 * service, and each data message is converted into a PushNotification and delivered as Foreground.
 * A message without data is turned into a logged exception rather than a delivery.
 */
using System;
using Android.App;
using Firebase.Messaging;
using Android.Util;
using Java.IO;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Platform.Droid
{
    public abstract class FCMMessagingService : FirebaseMessagingService
    {
        public override void OnNewToken(string token)
        {
            ServiceHelper.PushNotificationService.Register(token);
        }

        public override void OnMessageReceived(RemoteMessage message)
        {
            try
            {
                // The negated comparison is true for a null message, null data, null keys or zero
                // keys, because a null count compares as false.
                if (!(message?.Data?.Keys?.Count > 0))
                {
                    throw new Exception("Invalid push notification received.");
                }

                PushNotification notification = Helpers.PushNotifications.GetNotification(message.Data);
                notification.DeliveryType = PushNotification.DeliveryTypes.Foreground;
                ServiceHelper.PushNotificationService.NotificationReceived(notification);
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex: ex,
                                                                                   caller: ServiceHelper.LoggingService.CallerFullName(this.GetType(), "OnMessageReceived"),
                                                                                   showAlert: false));
            }
        }
    }
}
