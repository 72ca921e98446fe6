/*
 * Result shape pairing one customer document with a friendly error message.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerDocumentResponse
    {
        public CustomerDocument CustomerDocument { get; set; }
        public string FriendlyExceptionMessage { get; set; }
    }
}
