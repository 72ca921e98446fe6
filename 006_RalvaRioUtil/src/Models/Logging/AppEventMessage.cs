/*
 * Carries an app event, an optional callback that takes a string, and a memory severity set after
 * construction. MessageName and MessageNames.AppEvent hold the same name for it.
 */
using System;

namespace RalvaRio.Util.Models.Logging
{
    public class AppEventMessage
    {
        /// <summary>
        /// Numbering differs from AppEventLoggingInfo.EventTypes (Launched is 2 here, 0 there), so
        /// a numeric cast between the two enums changes the event.
        /// </summary>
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
            /// <summary>
            /// Each alias equals the member it names, so for example Unregistered, AppFreeze and
            /// Pause all compare equal to Paused (3).
            /// </summary>
            AppLaunch = Launched,
            AppStart = Launched,
            AppBooted = Initialized,
            Pause = Paused,
            Unregistered = Paused,
            AppFreeze = Paused,
            Resume = Resumed,
            Registered = Resumed,
            AppResume = Resumed,
            AppReopen = Resumed,
            Destroy = Terminated,
            FinalizeApp = Terminated,
            AppClose = Terminated,
            LowMemoryNotification = LowMemoryWarning,
            ReceivedMemoryWarning = LowMemoryWarning,
            AuthSuccessful = UserLogin,
            LoginSucceeded = UserLogin,
            LoginComplete = UserLogin,
            /// <summary>
            /// Follows an alias of UserLogin (12), so it gets 13; SleepApp then aliases
            /// ApplicationIsInactive (14).
            /// </summary>
            ApplicationIsActive,
            ApplicationIsInactive,
            SleepApp = ApplicationIsInactive,
            FetchStartupResourceLocationsComplete,
            FetchStartupResourceLocationsFailed,
            Logout
        }

        public const string MessageName = "AppEvent";

        public static class MessageNames
        {
            public const string AppEvent = MessageName;
        }

        public EventTypes AppEvent { get; private set; }

        public Action<string> Callback { get; private set; }

        public AppEventLoggingInfo.LowMemorySeverityLevels LowMemorySeverity { get; set; }

        public AppEventMessage(EventTypes appEvent, Action<string> callback = null)
        {
            AppEvent = appEvent;
            Callback = callback;
        }
    }
}
