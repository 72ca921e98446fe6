/*
 * The payload sent through MessagingCenter when an envelope document's selection changes.
 */
namespace RalvaRio.Core.Models
{
    public class EnvelopeDocumentMessage
    {
        /// <summary>
        /// This matches nameof(EnvelopeDocumentMessage), which is the key senders use.
        /// </summary>
        public const string MessageName = "EnvelopeDocumentMessage";

        public EnvelopeDocumentMessage.MessageTypes MessageType;

        public EnvelopeDocumentMessage(EnvelopeDocumentMessage.MessageTypes messageType)
        {
            this.MessageType = messageType;
        }

        public enum MessageTypes
        {
            Changed,
        }
    }
}
