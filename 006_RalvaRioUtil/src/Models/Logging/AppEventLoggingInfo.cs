/*
 * Describes one app lifecycle, memory or connectivity event as a loggable custom event. The
 * constructor names the event from the App category plus the event type and tells the base class
 * whether an alert message was given. GetEventProps adds the event type to the base properties,
 * plus the memory severity once it is set.
 */
using RalvaRio.Util.Helpers;
using System.Collections.Generic;
using System.Diagnostics.Tracing;

namespace RalvaRio.Util.Models.Logging
{
    public class AppEventLoggingInfo : CustomEventLoggingInfo
    {
        public enum EventTypes
        {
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
            /// <summary>
            /// Aliases share the value of the member they name, so AppStart equals Launched and
            /// ToString on either may print either name.
            /// </summary>
            AppStart = Launched,
            AppSleep = Paused,
            AppResume = Resumed,
            ReceivedMemoryWarning = LowMemoryWarning,
            NetworkConnectivityProblem = Offline,
            /// <summary>
            /// Takes the value after its alias Offline (9), so it is 10 and distinct from every
            /// other member.
            /// </summary>
            LoginUnauthorized
        }

        public enum LowMemorySeverityLevels
        {
            None,
            Low,
            Moderate,
            Critical
        }

        public AppEventLoggingInfo.EventTypes AppEvent { get; set; }

        public LowMemorySeverityLevels LowMemorySeverity { get; set; }

        public override EventLevel LogLevel { get; set; } = EventLevel.Critical;

        public AppEventLoggingInfo(EventTypes appEvent, AlertMessage alertMessage = null)
            : base($"{Constants.Logging.Events.App}.{appEvent}", Constants.Logging.Events.App, alertMessage, alertMessage is object, 0)
        {
            AppEvent = appEvent;
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true)
        {
            var eventProps = base.GetEventProps(platform, detailed);

            AnalyticsHelper.AddProp(eventProps, nameof(AppEvent), AppEvent.ToString());

            // None is the default value, so the severity only appears after a caller sets it.
            if (LowMemorySeverity != LowMemorySeverityLevels.None)
            {
                AnalyticsHelper.AddProp(eventProps, nameof(LowMemorySeverity), LowMemorySeverity.ToString());
            }

            return eventProps;
        }
    }
}
