/*
 * Builds the path segment "/N" from the customer id. A null id leaves just "/".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerHistoryQuery : IQuery
    {
        public long? CustomerId { get; set; }

        public string BuildUrl()
        {
            string url = "";
            url = url + "/" + this.CustomerId.ToString();
            return url;
        }
    }
}
