/*
 * Contract for obtaining the push notification registration info.
 */
using RalvaRio.Util.Models;
namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IPushNotificationInfo
    {
        PushNotificationRegistrationInfo GetPushNotificationRegistrationInfo();
    }
}
