/*
 * Builds "/" plus the method name for an envelope request, for example "/GetTemplate".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class EnvelopeQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            GetTemplate, 
            GetList,
            GetSigningUrl,
            GetNextSigningUrl
        }

        public Methods Method { get; set; }
        public long? OpportunityId { get; set; }
        public string IdFilter { get; set; }

        public string BuildUrl()
        {
            string url = string.Format("/{0}", Method);

            // Only GetList adds parameters: OpportunityId 7 gives "/GetList?opportunityId=7", plus
            // "&idFilter=..." when IdFilter is non-empty. A null opportunity id leaves its value
            // empty.
            if (Method == Methods.GetList)
            {
                url = string.Format("{0}?opportunityId={1}", url, OpportunityId);
                if(!string.IsNullOrEmpty(IdFilter))
                    url += "&idFilter=" + IdFilter;
            }

            return url;
        }
    }
}
