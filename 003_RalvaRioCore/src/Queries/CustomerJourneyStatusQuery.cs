/*
 * Builds "?personId=...&dealId=...&desklogVisitId=..." from three nullable ids. Each null id is
 * sent with an empty value, as in "&dealId=".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerJourneyStatusQuery : IQuery
    {
        public long? CustomerId { get; set; }
        public int? OpportunityId { get; set; }
        public long? DesklogVisitId { get; set; }

        public string BuildUrl()
        {
            string url = "";

            url += "?personId=" + this.CustomerId.ToString();
            url += "&dealId=" + this.OpportunityId.ToString();
            url += "&desklogVisitId=" + this.DesklogVisitId.ToString();

            return url;
        }
    }
}
