using System;

namespace RalvaRio.Util.Models.Logging
{
    /// <summary>
    /// Lifecycle notification sent under MessageName; it has more event types than
    /// AppEventLoggingInfo, so not every value maps there by name.
    /// </summary>
    public class AppEventMessage
    {
        public enum EventTypes
        {
            PreLoginInitialized,
            Initialized,
            Launched,
            Paused,
            PlatformPaused,
            Resumed,
            PlatformResumed,
            LowMemoryWarning,
            AppStateInvalid,
            Terminated,
            Online,
            Offline,
            UserLogin,
        }

        public const string MessageName = "AppEvent";

        public EventTypes AppEvent { get; private set; }

        public Action<string> Callback { get; private set; }

        /// <summary>
        /// Relevant only to LowMemoryWarning; otherwise it stays at its default, None.
        /// </summary>
        public AppEventLoggingInfo.LowMemorySeverityLevels LowMemorySeverity { get; set; }

        public AppEventMessage(EventTypes appEvent, Action<string> callback = null)
        {
            AppEvent = appEvent;
            Callback = callback;
        }
    }
}
