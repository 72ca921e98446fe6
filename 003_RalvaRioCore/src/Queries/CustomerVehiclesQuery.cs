/*
 * Builds the query string "?customerId=N" from the customer id, for example "?customerId=8".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerVehiclesQuery : IQuery
    {
        public int customerId { get; set; }

        public string BuildUrl()
        {
            string url = "";
            url += "?customerId=" + this.customerId.ToString();
            return url;
        }
    }

}
