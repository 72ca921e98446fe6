/*
 * Contract for an item that yields a string to log.
 */
namespace RalvaRio.Util.ClassInterfaces.Logging
{
    public interface ILogItem
    {
        string LogValue { get; }
    }
}
