/*
 * Push notification contract that registers a device token, reports registration info and whether
 * notifications are enabled in settings, and holds a notification awaiting navigation.
 */
using RalvaRio.Util.Models;
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IPushNotificationService
    {
        PushNotification PendingNavigation { get; set; }
        Task Register(string token);
        Task<PushNotificationRegistrationInfo> GetRegistrationInfo();
        void NotificationReceived(PushNotification pushNotification);
        Task<bool> IsEnabledInSettings();
    }
}
