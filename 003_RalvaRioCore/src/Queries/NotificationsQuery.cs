/*
 * Builds the path for notification navigation details, looked up either by subscriber id or by
 * navigation request.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class NotificationsQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            ByNotificationSubscriberId,
            ByNotificationNavigationRequest
        }

        public Methods Method { get; set; }
        public int NotificicationSubscriberId { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Method)
            {
                // Subscriber id 9 gives "/NavigationDetailsByNotificationSubscriberId/9". The
                // other method needs no id and gives
                // "/NavigationDetails/ByNotificationNavigationRequest".
                case Methods.ByNotificationSubscriberId:
                    url = string.Format("{0}/NavigationDetailsByNotificationSubscriberId/{1}", url, this.NotificicationSubscriberId);
                    break;
                case Methods.ByNotificationNavigationRequest:
                    url += "/NavigationDetails/ByNotificationNavigationRequest";
                    break;
            }

            return url;
        }
    }
}
