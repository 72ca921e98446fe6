/*
 * Payload that CustomerDocument.View and Delete send through MessagingCenter under MessageName. It
 * carries the document and tells subscribers whether to view or delete it.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerDocumentMessage
    {
        public const string MessageName = "CustomerDocumentMessage";

        public CustomerDocument Document;
        
        public MessageTypes MessageType;

        public enum MessageTypes
        {
            View,
            Delete
        }

        public CustomerDocumentMessage(CustomerDocument document, MessageTypes messageType) {
            Document = document;
            MessageType = messageType;
        }
    }
}
