/*
 * Contract for a message that exposes a name identifying it.
 */
namespace RalvaRio.Util.Models
{
    public interface IMessage
    {
        string MessageName { get; }
    }
}
