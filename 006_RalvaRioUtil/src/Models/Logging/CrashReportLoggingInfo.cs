/*
 * Turns an error report into a crash event for logging. The constructor names the event from the
 * Crash category and the event type, with no alert message. When a report exists, GetEventProps
 * adds its details, taking the message and the platform JSON from the iOS or Android details that
 * match the current device. It adds the event type in every case.
 */
using RalvaRio.Util.Helpers;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Plugin.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;

namespace RalvaRio.Util.Models.Logging
{
    public class CrashReportLoggingInfo : CustomEventLoggingInfo
    {
        public enum EventTypes
        {
            HasCrashed,
            SendReportFailed,
            CrashReport = HasCrashed,
            FailedToSendErrorReport = SendReportFailed
        }

        public ErrorReport Report { get; set; }

        public CrashReportLoggingInfo.EventTypes Event { get; set; }

        /// <summary>
        /// Crash events default to Critical unless a caller sets another level.
        /// </summary>
        public override EventLevel LogLevel { get; set; } = EventLevel.Critical;

        public CrashReportLoggingInfo(ErrorReport report, CrashReportLoggingInfo.EventTypes eventType)
            : base($"{Constants.Logging.Events.Crash}.{eventType}", Constants.Logging.Events.Crash, null, false, 0)
        {
            Report = report;
            Event = eventType;
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true)
        {
            Dictionary<string, string> eventProps = base.GetEventProps(platform, detailed);

            if (Report is object)
            {
                string message = null;
                string platformDetailsJson = null;

                // Any exception from reading the device platform or serializing the details is
                // swallowed, so whatever was not yet assigned stays null; on platforms other than
                // iOS and Android both values also stay null.
                try
                {
                    if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS)
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            // With no iOS details both null-conditional parts become empty, giving
                            // a message of a single space.
                            message = $"{Report.iOSDetails?.ExceptionName} {Report.iOSDetails?.ExceptionReason}";
                        }

                        platformDetailsJson = JsonConvert.SerializeObject(Report.iOSDetails);
                    }

                    if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = $"ThreadName = {Report.AndroidDetails?.ThreadName}";
                        }

                        platformDetailsJson = JsonConvert.SerializeObject(Report.AndroidDetails);
                    }
                }
                catch (Exception)
                {
                    // just eat it
                }

                AnalyticsHelper.AddProp(eventProps, "ReportId", Report.Id);
                // The report time is converted to UTC before being formatted for the target
                // analytics platform.
                AnalyticsHelper.AddProp(eventProps, nameof(Report.AppErrorTime), FormatDate(platform, Report.AppErrorTime.UtcDateTime));
                AnalyticsHelper.AddProp(eventProps, "Message", message);
                AnalyticsHelper.AddProp(eventProps, nameof(Report.StackTrace), Report.StackTrace);
                AnalyticsHelper.AddProp(eventProps, "PlatformDetailsJson", platformDetailsJson);
            }

            // Added even when Report is null, in which case it is the only property added beyond
            // the base ones.
            AnalyticsHelper.AddProp(eventProps, nameof(Event), Event.ToString());

            return eventProps;
        }
    }
}
