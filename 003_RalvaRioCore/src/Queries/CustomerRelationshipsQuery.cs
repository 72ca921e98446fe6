/*
 * Builds a path for a relationship lookup, either by customer id or, for co-buyers, by opportunity
 * id.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerRelationshipsQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            GetByCustomerId,
            GetCoBuyers
        }

        public Methods Method { get; set; }
        public int CustomerId { get; set; }
        public int OpptyId { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Method)
            {
                // CustomerId 12 gives "/ByCustomerId/12", and GetCoBuyers with OpptyId 7 gives
                // "/CoBuyers/ByOpportunityId/7". The id the chosen method does not read is left
                // out of the path.
                case Methods.GetByCustomerId:
                    url = string.Format("{0}/ByCustomerId/{1}", url, this.CustomerId);
                    break;
                case Methods.GetCoBuyers:
                    url = string.Format("{0}/CoBuyers/ByOpportunityId/{1}", url, OpptyId);
                    break;
            }

            return url;
        }
    }
}
