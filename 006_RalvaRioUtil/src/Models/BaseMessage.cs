/*
 * Requires each message type to supply its own name.
 */
namespace RalvaRio.Util.Models
{
    public abstract class BaseMessage : IMessage
    {
        public abstract string MessageName { get; }
    }
}
