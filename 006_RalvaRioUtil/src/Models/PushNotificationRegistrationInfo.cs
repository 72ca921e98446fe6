namespace RalvaRio.Util.Models
{
    /// <summary>The platforms that issue push tokens, by their server ids.</summary>
    public enum PushNotificationTokenPlatformTypes
    {
        GoogleFirebaseCloudMessaging = 3278,
        ApplePushNotificationService = 3279
    }

    /// <summary>This device's push token and what the server must do with it.</summary>
    public class PushNotificationRegistrationInfo
    {
        public string DeviceId { get; set; }
        public string DeviceToken { get; set; }
        public string OldToken { get; set; }
        public int TokenPlatform { get; set; }
        public string OS { get; set; }
        public bool TokenNeedsUpdate { get; set; }
        public bool InitialAdd { get; set; }
    }
}
