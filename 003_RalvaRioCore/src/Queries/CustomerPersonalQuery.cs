/*
 * Builds the query string for a customer personal-details lookup from its Method and customer id.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerPersonalQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            Get
        }

        public Methods Method { get; set; }

        public long CustomerId { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Method)
            {
                // Get, the only enum member, yields "?personId=N". Any Method value outside the
                // switch returns an empty string.
                case Methods.Get:
                    url = string.Format("{0}?personId={1}", url, this.CustomerId);
                    break;
            }

            return url;
        }
    }
}
