namespace RalvaRio.Util.Models
{
    /// <summary>Tells the pages what happened with push notifications and their registration.</summary>
    public class PushNotificationMessage : BaseMessage
    {
        public enum EventTypes
        {
            Received,
            ReceivedRegistration,
            NotificationsEnabled,
            NotificationSubscriberUpdated
        }

        public static string StaticMessageName => nameof(PushNotificationMessage);

        public override string MessageName => StaticMessageName;

        public PushNotification PushNotification { get; }
        public EventTypes EventType { get; }

        public PushNotificationMessage(PushNotification pushNotification, EventTypes eventType)
        {
            PushNotification = pushNotification;
            EventType = eventType;
        }
    }

    /// <summary>Asks the server to send this device a test notification.</summary>
    public class SendNotificationRequest
    {
        public int AppId { get; set; }
        public Plugin.DeviceInfo.Abstractions.Platform Platform { get; set; }
        public string DeviceId { get; set; }
        public string Token { get; set; }
        public PushNotification PushNotification { get; set; }
    }

    /// <summary>What the server says about a test notification; ErrorCode 1 is a bad token.</summary>
    public class SendNotificationResponse
    {
        public bool Success { get; set; }
        public string ErrorText { get; set; }
        public string FriendlyErrorText { get; set; }
        public int ErrorCode { get; set; }
    }
}
