/*
 * Builds the query string for a customer document request, with the parameters chosen by the
 * Method set on the query.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerDocumentQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            GetUrl,
            GetList,
            Post,
            Delete
        }

        public Methods Method { get; set; }
        public long? CustomerId { get; set; }
        public long? OpptyId { get; set; }
        public int? DocumentId { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Method)
            {
                case Methods.GetUrl:
                    // Sends the document id as taskAttachmentId and a missing opportunity id as 0.
                    // A null DocumentId formats as empty, giving "?taskAttachmentId=&opptyId=0".
                    url = string.Format("{0}?taskAttachmentId={1}&opptyId={2}", url, this.DocumentId, this.OpptyId.GetValueOrDefault());
                    break;
                // GetList and Post build the same text from CustomerId. A null CustomerId leaves
                // personId empty.
                case Methods.GetList:
                    url = string.Format("{0}?personId={1}", url, this.CustomerId);
                    break;
                case Methods.Post:
                    url = string.Format("{0}?personId={1}", url, this.CustomerId);
                    break;
                // Delete needs only the document id, for example "?taskAttachmentId=5".
                case Methods.Delete:
                    url = string.Format("{0}?taskAttachmentId={1}", url, this.DocumentId);
                    break;
            }

            return url;
        }
    }
}
