/*
 * Builds the query string for a customer photo request, naming the photo either by customer or by
 * opportunity.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerPhotoQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            GetPhoto
        }

        public Methods Method { get; set; }
        public long? CustomerId { get; set; }
        public long? OpptyId { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Method)
            {
                // CustomerId wins when both ids are set, and OpptyId is used only when CustomerId
                // is null. With both null the result is an empty string.
                case Methods.GetPhoto:
                    if (this.CustomerId != null)
                    { url = string.Format("{0}?personId={1}", url, this.CustomerId); }
                    else if (this.OpptyId != null)
                    { url = string.Format("{0}?opportunityId={1}", url, this.OpptyId); }
                    break;
            }

            return url;
        }
    }
}
