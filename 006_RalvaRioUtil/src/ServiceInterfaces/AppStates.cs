/*
 * Application lifecycle states; Closed, Foreground and Initialized are aliases of existing values.
 */
namespace RalvaRio.Util.ServiceInterfaces
{
    public enum AppStates
    {
        None,
        Running,
        Paused,
        Terminated,
        Closed = Terminated,
        Foreground = Running,
        Initialized = Running,
        Start,
        Loading
    }
}
