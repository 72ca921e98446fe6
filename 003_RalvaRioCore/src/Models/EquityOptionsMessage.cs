/*
 * The message type sent when equity options change, exposing its message name both statically and
 * per instance.
 */
namespace RalvaRio.Core.Models
{
    using RalvaRio.Util.Models;

    public class EquityOptionsMessage : BaseMessage
    {
        public MessageTypes MessageType;

        /// <summary>
        /// Subscribers can read the name without an instance. The MessageName override returns the
        /// same value, so the two always agree.
        /// </summary>
        public static string StaticMessageName
        {
            get
            {
                return nameof(EquityOptionsMessage);
            }
        }

        public override string MessageName
        {
            get
            {
                return StaticMessageName;
            }
        }

        public EquityOptionsMessage(MessageTypes messageType)
        {
            this.MessageType = messageType;
        }

        public enum MessageTypes
        {
            Changed
        }
    }
}
