/*
 * Builds "?customerId=N" from the customer id. A null id leaves the value empty.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class GreetQuery : IQuery
    {
        public long? CustomerId { get; set; }

        public string BuildUrl()
        {
            string url = "";
            url = url + "?customerId=" + this.CustomerId.ToString();
            return url;
        }
    }

}
