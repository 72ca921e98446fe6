/*
 * Builds "?OS=...&deviceId=...&Userid=N&token=..." from the subscriber's OS, device id, user id
 * and device token. String values are appended as given, and null ones come out empty.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class NotificationSubscriberQuery : IQuery
    {
        public string OS { get; set; }
        public int? Platform { get; set; }
        public string DeviceId { get; set; }
        public int UserId { get; set; }
        public string DeviceToken { get; set; }
         
        public string BuildUrl()
        {
            string url = "";
            url = url + "?OS=" + this.OS + "&deviceId=" + this.DeviceId + "&Userid=" + this.UserId.ToString() + "&token=" + this.DeviceToken;
            return url;
        }
    }
}
