/*
 * Registration progress states; the last four names alias None, Processing, Completed and Failed,
 * in that order.
 */
namespace RalvaRio.Util.ServiceInterfaces
{
    public enum NotificationSubscriberRegistrationStates
    {
        None,
        Processing,
        Completed,
        Failed,
        AwaitingTryRegister = None,
        Registering = Processing,
        Registered = Completed,
        RegistrationFailed = Failed
    }
}
