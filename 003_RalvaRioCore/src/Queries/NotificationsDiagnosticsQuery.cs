/*
 * Builds "/" plus the method name, so SendNotification gives "/SendNotification".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class NotificationsDiagnosticsQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            SendNotification
        }

        public Methods Method { get; set; }

        public string BuildUrl()
        {
            return string.Format("/{0}", this.Method);
        }
    }
}
