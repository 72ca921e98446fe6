/*
 * States an activity notification can have; Open is the only one.
 */
namespace RalvaRio.Util.ClassInterfaces.Notifications
{
    public enum ActivityStatus
    {
        Open
    }
}
