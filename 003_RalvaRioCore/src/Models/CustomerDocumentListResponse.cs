/*
 * Result shape pairing a list of customer documents with a friendly error message.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class CustomerDocumentListResponse
    {
        public List<CustomerDocument> CustomerDocuments { get; set; }
        public string FriendlyExceptionMessage { get; set; }
    }
}
