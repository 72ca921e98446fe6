using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    /// <summary>
    /// This query is used to get the ActivityDetialed model from the proper endpoint.
    /// </summary>
    public class ActivityQuery : IQuery
    {
        /// <summary>
        /// Activity Id to get
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// Opportunity Id for the activity
        /// </summary>
        public long? OpportunityId { get; set; }
        public long? DesklogVisitId { get; set; }
        public string BuildUrl()
        {
            string url = string.Empty;
            // An Id makes the query just "?{Id}" and ignores the other fields.
            if (Id.HasValue)
            {
                url = $"?{Id}";
                return url;
            }

            if (OpportunityId.HasValue)
            {
                url = $"{url}?opportunityId={OpportunityId}";
            }

            // When OpportunityId is unset this yields a string starting with "&" and no "?".
            if (DesklogVisitId.HasValue)
            {
                url = $"{url}&desklogVisitId={DesklogVisitId}";
            }
            return url;
        }
    }
}
