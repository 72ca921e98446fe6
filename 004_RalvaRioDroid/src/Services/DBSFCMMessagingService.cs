/*
 * Registers the inherited Firebase messaging handler as a non-exported Android service that
 * receives messaging events under a fixed component name.
 */
using Android.App;
using RalvaRio.Platform.Droid;

namespace RalvaRio.Droid.Services
{
    [Service(Name = "com.briretec.ralvario.FCMMessagingService", Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class DBSFCMMessagingService : FCMMessagingService
    {
        public DBSFCMMessagingService() : base() { }
    }
}
