/*
 * Base for named analytics events that can go to AppCenter, Amplitude or both, optionally carrying
 * an alert to show. Every constructor funnels into the full one, which records the names and flags
 * and then fills PlatformList from whichever names are non-empty, so the list reflects which names
 * were given rather than which factory was used. Subclasses that pass just a name and a code land
 * on the two-name overload, which makes them AppCenter-only. They then extend GetEventProps by
 * calling the base first and adding their own properties.
 */
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
    public class CustomEventLoggingInfo : UserLoggingInfo {
        public string EventName { get; protected set; }
        public string AmplitudeEventName { get; protected set; }
        public string EventCode { get; private set; }
        public AlertMessage AlertMessage { get; set; }
        public bool ShowAlert { get; set; }
        public int SendAlertDelay { get; private set; }

        /// <summary>
        /// Subclasses turn this on to have ShowAlert written into AppCenter properties;
        /// ExceptionLoggingInfo does, and EndpointExceptionLoggingInfo turns it back off.
        /// </summary>
        protected virtual bool LogShowAlert { get { return false; } }

        public List<AnalyticsPlatforms> PlatformList { get; set; } = new List<AnalyticsPlatforms>();

        public bool? IsFirstInSession { get; set; }

        /// <summary>
        /// Overrides the Verbose default from LoggingInfo, so plain custom events log at
        /// Informational.
        /// </summary>
        public override EventLevel LogLevel {
            get; set;
        } = EventLevel.Informational;

        protected CustomEventLoggingInfo(
            string eventName,
            string amplitudeEventName,
            string eventCode,
            AlertMessage alertMessage = null,
            bool showAlert = false,
            int sendAlertDelay = 0,
            bool allowMultiple = true,
            string uniqueId = null,
            bool? isFirstInSession = null) {
            this.EventName = eventName;
            this.AmplitudeEventName = amplitudeEventName;
            this.EventCode = eventCode;
            this.AlertMessage = alertMessage;
            this.ShowAlert = showAlert;
            this.SendAlertDelay = sendAlertDelay;
            this.UniqueId = uniqueId;
            this.AllowMultiplePerSession = allowMultiple;
            this.IsFirstInSession = isFirstInSession;

            // A null or empty name leaves its platform out; e.g. CreateAmplitudeEvent("Open")
            // reaches here with EventName null and AmplitudeEventName "Open", so PlatformList
            // holds only Amplitude.
            if (!string.IsNullOrEmpty(this.EventName)) {
                this.PlatformList.Add(AnalyticsPlatforms.AppCenter);
            }
            if (!string.IsNullOrEmpty(this.AmplitudeEventName)) {
                this.PlatformList.Add(AnalyticsPlatforms.Amplitude);
            }
        }

        /// <summary>
        /// AppCenter-only path: the Amplitude name is passed as null, so PlatformList can hold at
        /// most AppCenter, and allowMultiple, uniqueId and first-in-session keep their defaults.
        /// </summary>
        protected CustomEventLoggingInfo(
            string eventName,
            string eventCode,
            AlertMessage alertMessage = null,
            bool showAlert = false,
            int sendAlertDelay = 0)
            : this(eventName, null, eventCode, alertMessage, showAlert, sendAlertDelay) { }

        /// <summary>
        /// Amplitude-only path: the single name becomes the Amplitude name, with no event code and
        /// no alert.
        /// </summary>
        protected CustomEventLoggingInfo(string eventName, bool allowMultiple = true, string uniqueId = null, bool? isFirstInSession = null)
            : this(null, eventName, null, null, false, 0, allowMultiple, uniqueId, isFirstInSession) { }

        public static CustomEventLoggingInfo CreateCombinedEvent(
            string eventName,
            string amplitudeEventName,
            string eventCode,
            AlertMessage alertMessage = null,
            bool showAlert = false,
            int sendAlertDelay = 0,
            bool allowMultiple = true,
            string uniqueId = null,
            bool? isFirstInSession = null) {
            return new CustomEventLoggingInfo(
                eventName,
                amplitudeEventName,
                eventCode,
                alertMessage,
                showAlert,
                sendAlertDelay,
                allowMultiple,
                uniqueId,
                isFirstInSession);
        }

        public static CustomEventLoggingInfo CreateAppCenterEvent(
            string eventName,
            string eventCode,
            AlertMessage alertMessage = null,
            bool showAlert = false,
            int sendAlertDelay = 0) {
            return new CustomEventLoggingInfo(eventName, eventCode, alertMessage, showAlert, sendAlertDelay);
        }

        public static CustomEventLoggingInfo CreateAmplitudeEvent(
            string eventName,
            bool allowMultiple = true,
            string uniqueId = null,
            bool? isFirstInSession = null) {
            return new CustomEventLoggingInfo(eventName, allowMultiple, uniqueId, isFirstInSession);
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
            var props = base.GetEventProps(platform, detailed);
            // IsFirstInSession goes only to Amplitude and is passed as null when it was never set.
            if (platform == AnalyticsPlatforms.Amplitude) {
                props.AddProp("IsFirstInSession", this.IsFirstInSession?.ToString());
            }

            // ShowAlert reaches AppCenter only for types whose LogShowAlert is true.
            if (platform == AnalyticsPlatforms.AppCenter && this.LogShowAlert) {
                props.AddProp("ShowAlert", this.ShowAlert.ToString());
            }

            return props;
        }
    }
}
