/*
 * Filters exception records and custom-event records against a level threshold and a suppression
 * flag, optionally broadcasts an alert through MessagingCenter, and forwards what remains to App
 * Center analytics, App Center crash reporting or an Amplitude service. The client service is
 * resolved from the FreshMvvm container on first read and cached. CallerFullName builds the
 * "Type.Member" strings that services pass into their logging records.
 */
using System;
using System.Diagnostics.Tracing;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using System.Reactive.Linq;
using Xamarin.Essentials;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System.Net.Http;
using Xamarin.Forms;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.Services
{
    public class LoggingService : ILoggingService
    {
        //* PROPERTIES

        private IClientService _clientService;

        public System.Collections.ObjectModel.ObservableCollection<LogItem> LogItems { get; } = null;

        /// <summary>
        /// The first read resolves the service from the FreshIOC container and stores it in
        /// _clientService, and later reads return that cached instance.
        /// </summary>
        private IClientService clientService
        {
            get
            {
                if (_clientService == null)
                {
                    _clientService = FreshMvvm.FreshIOC.Container.Resolve<IClientService>();
                }
                return _clientService;
            }
        }

        /// <summary>
        /// Each record's level is compared with this threshold. EventLevel values grow with
        /// verbosity (Critical=1 up to Verbose=5), so a record is dropped when its level is higher.
        /// For example, a threshold of Warning (3) drops an Informational (4) record, while the
        /// default Verbose lets every defined level through.
        /// </summary>
        public EventLevel LogLevel { get; private set; } = EventLevel.Verbose;

        //* CONSTRUCTORS

        public LoggingService() : base()
        {
            // LogItems is get-only, so this constructor is the one place where it can receive its
            // empty collection.
            if (LogItems == null)
                LogItems = new System.Collections.ObjectModel.ObservableCollection<LogItem>();
        }

        //* METHODS

        public void WriteLine(string title, string message, Color? titleColor = null, Color? messageColor = null)
        {
        }

        // helper to get your calling method name
        public string CallerName([System.Runtime.CompilerServices.CallerMemberName]string caller = "")
        {
            // When no argument is given, the compiler fills in the name of the calling member.
            return caller;
        }

        public string CallerFullName(Type callerType, [System.Runtime.CompilerServices.CallerMemberName]string caller = "")
        {
            // MediaService passes nameof explicitly, so for example MediaService with
            // "ClearVideoStorage" gives "RalvaRio.Core.Services.MediaService.ClearVideoStorage".
            return string.Format("{0}.{1}", callerType.FullName, caller);
        }

        //* Log Exception 
        public void LogException<T>(T exceptionInfo) where T : ExceptionLoggingInfo
        {
            // Exceptions raised while logging are caught at the end of this method, so a logging
            // call does not pass them on to its caller.
            try
            {
                // The level and suppression checks run before anything else, so a filtered record
                // raises no alert and reaches no platform.
                if (LogLevel < exceptionInfo.LogLevel) return;
                if (exceptionInfo.SuppressLogging) return;

                if (exceptionInfo.ShowAlert)
                {
                    // The alert is sent through ThreadHelper with the record's SendAlertDelay, and
                    // subscribers receive it under the "HandledException" key.
                    ThreadHelper.Invoke(() =>
                    {
                        MessagingCenter.Send<AlertMessage>(exceptionInfo.AlertMessage, "HandledException");

                    }, exceptionInfo.SendAlertDelay);
                }

                var props = exceptionInfo.GetAllProps(); // anaytics props
                // Unlike LogEvent, exceptions go to App Center analytics without any PlatformList
                // check.
                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(exceptionInfo.EventName, props);
                if (!exceptionInfo.IsObjectDisposed)
                {
                    // The crash report gets props filtered for App Center with the false option,
                    // and it is skipped entirely when IsObjectDisposed is set.
                    var errorProps = exceptionInfo.GetAllProps(Util.Models.Logging.LoggingInfo.AnalyticsPlatforms.AppCenter, false);
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(exceptionInfo.Exception, errorProps);
                }
            }
            catch (Exception e)
            {

            }
        }

        public void LogEvent<T>(T eventInfo) where T : CustomEventLoggingInfo
        {
            try
            {
                if (LogLevel < eventInfo.LogLevel) return;
                if (eventInfo.SuppressLogging) return;

                if (eventInfo.ShowAlert)
                {
                    // Event alerts go out immediately, under the "AnalyticsEvent" key.
                    MessagingCenter.Send<AlertMessage>(eventInfo.AlertMessage, "AnalyticsEvent");
                }

                var props = eventInfo.GetAllProps();

                //* Send To App Center
                if (eventInfo.PlatformList.Contains(LoggingInfo.AnalyticsPlatforms.AppCenter))
                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventInfo.EventName, props);

                //* Send To Amplitude
                if (eventInfo.PlatformList.Contains(LoggingInfo.AnalyticsPlatforms.Amplitude))
                {
                    // Amplitude receives the whole record rather than the props built above.
                    ServiceHelper.AmplitudeService.LogEvent<T>(eventInfo);
                }
            }
            catch (Exception e)
            {

            }
        }
    }
}
