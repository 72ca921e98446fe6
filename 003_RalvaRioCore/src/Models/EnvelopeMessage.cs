/*
 * The payload for envelope notifications sent through MessagingCenter, carrying the envelope, the
 * kind of message and an optional callback.
 */
namespace RalvaRio.Core.Models
{
    using System;

    public class EnvelopeMessage
    {
        /// <summary>
        /// This matches nameof(EnvelopeMessage), which Envelope uses as its send key.
        /// </summary>
        public const string MessageName = "EnvelopeMessage";

        public EnvelopeMessage.MessageTypes MessageType;

        public Envelope Envelope;

        /// <summary>
        /// This is optional and defaults to null, so receivers must check it before invoking it to
        /// send a result back.
        /// </summary>
        public Action<object> Callback;

        public EnvelopeMessage(Envelope envelope, MessageTypes messageType, Action<object> callback = null)
        {
            this.Envelope = envelope;
            this.MessageType = messageType;
            this.Callback = callback;
        }

        public enum MessageTypes
        {
            Changed,
            Validate
        }
    }
}
