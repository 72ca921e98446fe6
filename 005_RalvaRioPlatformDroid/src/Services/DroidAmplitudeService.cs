/*
 * Sends analytics events to the Amplitude Android SDK singleton, on top of the shared
 * AmplitudeService base. The static Init must store the main activity before Initialize runs,
 * because Initialize hands that activity and its Application to the SDK. Initialize sets the
 * session timeout, starts foreground tracking and clears any user id. After that, each LogEvent
 * call keeps the SDK's user id in step with whether the current client user is authorized, then
 * serializes the event properties and sends them.
 */
using System.Collections.Generic;
using Android.App;
using Com.Amplitude.Api;
using RalvaRio.Core.Services;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Org.Json;

namespace RalvaRio.Platform.Droid.Services
{
    /// <summary>
    /// An analytics service that Amplitude usage on Android.
    /// </summary>
    public class DroidAmplitudeService : AmplitudeService
    {
        public override long SessionId => Amplitude.Instance.SessionId;
        public override bool IsDeviceSupported => true;

        /// <summary>
        /// Static so that MainActivity can supply it through Init before any instance of this
        /// service exists; Initialize dereferences it.
        /// </summary>
        private static Activity mainActivity;

        public DroidAmplitudeService(IAppService appService,
                                     IClientService clientService,
                                     IPersistenceService persistenceService)
                                     : base(appService,
                                            clientService,
                                            persistenceService)
        {
        }

        #region Service Methods

        /// <summary>
        /// Init must be run for the Android app from MainActivity
        /// </summary>
        public static void Init(Activity activity)
        {
            mainActivity = activity;
        }

        public override void Initialize()
        {
            if (!IsDeviceSupported)
            {
                return;
            }

            // Converts the base class timeout to milliseconds before the SDK is initialized, for
            // example a 30 minute interval becomes 1,800,000.
            Amplitude.Instance.SetMinTimeBetweenSessionsMillis((long)SessionTimeoutInterval.TotalMilliseconds);
            Amplitude.Instance
                .Initialize(mainActivity, AppService.FrameworkSettings.Amplitude.AppId)
                .EnableForegroundTracking(mainActivity.Application);
            // Starts with no user id, so the first event logged by an authorized user sets the id
            // and user properties.
            ResetUser();
        }

        public override void LogEvent<T>(T eventInfo)
        {
            if (!IsDeviceSupported)
            {
                return;
            }

            if (!CanLogEvent(eventInfo))
            {
                return;
            }

            var eventProps = eventInfo.GetEventProps(LoggingInfo.AnalyticsPlatforms.Droid, true);
            var userProps = eventInfo.GetUserProps(LoggingInfo.AnalyticsPlatforms.Droid, true);

            // The user id and user properties are sent only once, on the first event after the id
            // becomes empty; later events carry only event properties.
            if (ClientService?.CurrentUser?.IsAuthorized == true
                && string.IsNullOrEmpty(Amplitude.Instance.UserId))
            {
                Amplitude.Instance.SetUserId(FormatUserId(userProps["UserId"]));
                // UserId travels as the SDK user id, so it is dropped before the remaining user
                // properties are serialized.
                userProps.Remove("UserId");
                
                // Newtonsoft produces a JSON string, and org.json parses it into the JSONObject
                // type the Java SDK accepts.
                var userPropsJson = new JSONObject(JsonConvert.SerializeObject(userProps));
                Amplitude.Instance.SetUserProperties(userPropsJson);
            }

            // A signed-out user with a leftover id is cleared, so events are not attributed to the
            // previous account.
            if (ClientService?.CurrentUser?.IsAuthorized != true
                && !string.IsNullOrEmpty(Amplitude.Instance.UserId))
            {
                ResetUser();
            }

            var eventPropsJson = new JSONObject(JsonConvert.SerializeObject(eventProps));
            Amplitude.Instance.LogEvent(eventInfo.AmplitudeEventName, eventPropsJson);
        }

        public override void ResetUser()
        {
            if (!IsDeviceSupported)
            {
                return;
            }
            Amplitude.Instance.SetUserId(null);
        }

        #endregion Service Methods
    }
}
