/*
 * Reuses the shared Android app service, adding only this app's app-icon and notification-icon
 * ids.
 */
using RalvaRio.Platform.Droid.Services;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Droid.Services
{
    public class ALNOVIAAppService : DroidAppService
    {
        public ALNOVIAAppService(IPersistenceService persistenceService, ILoggingService loggingService)
            : base(persistenceService, loggingService)
        {
            // Runs after the base constructor, so these assignments replace any values it set.
            Theme.AppIconId = 2131230809;
            Theme.NotificationSmallIconId = 2131230945;
        }
    }
}
