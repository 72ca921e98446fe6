/*
 * Builds "?customerId=...&dealId=N&panel=...". A null customer id gives an empty customerId value,
 * while the deal id is always a number.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerJourneySubStepQuery : IQuery
    {
        public long? CustomerId { get; set; }
        public string Panel { get; set; }
        public int DealId { get; set; }

        public string BuildUrl()
        {
            string url = "";

            url += "?customerId=" + this.CustomerId.ToString();
            url += "&dealId=" + this.DealId.ToString();
            url += "&panel=" + this.Panel;

            return url;
        }
    }
}
