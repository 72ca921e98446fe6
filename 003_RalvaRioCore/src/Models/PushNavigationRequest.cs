using RalvaRio.Util.Models;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Asks the server where a received push notification leads.
    /// </summary>
    public class PushNavigationRequest
    {
        public string Token { get; set; }
        public PushNotification Notification { get; set; }
    }
}
