/*
 * Picks the URL suffix by Method: a customer query string for GetList, a path for GetDeleted, a
 * fixed path for DeleteArchive.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VideoQuery :IQuery
    {
        public enum Methods
        {
            GetList,
            GetDeleted,
            DeleteArchive
        }

        public long? CustomerId { get; set; }
        public Methods Method { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            if (Method == Methods.GetList)
            {
                url = string.Format("?customerId={0}", CustomerId);
            }
            else if (Method == Methods.GetDeleted)
            {
                // Returns a path segment rather than a query string, e.g.
                // "/ByCustomer/42/Deleted"; a null CustomerId leaves the segment empty.
                url = string.Format("/ByCustomer/{0}/Deleted", CustomerId);
            }
            else if (Method == Methods.DeleteArchive)
            {
                url = "/DeleteArchive";
            }

            // Empty if Method holds a value outside the three named members.
            return url;
        }
    }

}
