/*
 * Builds the query string "?customerId=N" from the customer id, for example "?customerId=3".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class NorsaLinSearchFilterQuery : IQuery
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
