/*
 * On each call it gets a new platform IPushNotificationInfo from DependencyService and returns its
 * push notification registration info.
 */
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;

namespace RalvaRio.Core.Services {
    public class PushNotificationInfo {
        public PushNotificationInfo() {
        }

        public PushNotificationRegistrationInfo GetPushNotificationRegistrationInfo() {
            return DependencyService.Get<IPushNotificationInfo>(DependencyFetchTarget.NewInstance).GetPushNotificationRegistrationInfo();
        }
    }
}
