/*
 * Checks which app events AppService.PostLoginInit sends over MessagingCenter for a failed and for
 * a successful settings fetch, and whether it keeps the fetched FrameworkSettings. Fetch stubs
 * GetAsync with a given response, runs the initialisation to its end and returns the AppEvent
 * types sent meanwhile, in order.
 */
using System.Collections.Generic;
using RalvaRio.Core.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Services
{
    /// <summary>
    /// The settings fetched after the login tell the app that the startup settings are there (or
    /// could not be fetched), which starts App Center and Amplitude (App.ConfigureStartup).
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class AppServiceTests
    {
        /// <summary>
        /// Overrides the platform members with fixed values, so the base AppService can be built
        /// over fake persistence and logging.
        /// </summary>
        class Service : AppService
        {
            public Service() : base(ServiceFake.Create<IPersistenceService>(), ServiceFake.Create<ILoggingService>()) { }
            public override AppTypes AppType => default;
            public override string AppPath => null;
            public override string AssetsPath => null;
            public override string CustomerPhotosStoragePath => null;
            public override string VideosStoragePath => null;
            public override string TempStoragePath => null;
            public override double ScreenWidth => 0;
            public override double ScreenHeight => 0;
            public override bool IsInForeground => true;
        }

        List<AppEventMessage.EventTypes> Fetch(DefaultResponse<FrameworkSettings> answer, Service service)
        {
            var events = new List<AppEventMessage.EventTypes>();
            // Every GetAsync call answers with the given response, whatever was asked.
            ServiceFake.Handlers["GetAsync"] = args => answer;
            // The events list doubles as the subscriber. The finally block unsubscribes it even
            // when PostLoginInit throws, so no handler outlives the call.
            MessagingCenter.Subscribe<AppEventMessage>(events, "AppEvent", message => events.Add(message.AppEvent));
            try
            {
                // Wait blocks until initialisation ends, so messages sent during it are in events
                // before the list is returned.
                service.PostLoginInit().Wait();
            }
            finally
            {
                MessagingCenter.Unsubscribe<AppEventMessage>(events, "AppEvent");
            }
            return events;
        }

        [Fact]
        public void FetchedSettingsSendCompleteAndAFailedFetchSendsFailed()
        {
            ServiceFake.Handlers.Clear();
            ServiceFake.Register<IClientService>();
            // Every AppEndpoint request returns a FrameworkSettings endpoint fake, whose GetAsync
            // answers through the handler that Fetch sets.
            ServiceFake.Handlers["AppEndpoint"] = args => ServiceFake.Create<IEndpointService<FrameworkSettings>>();
            var service = new Service();

            // A failed fetch sends only the Failed event and leaves FrameworkSettings null.
            Assert.Equal(new[] { AppEventMessage.EventTypes.FetchStartupResourceLocationsFailed }, Fetch(new DefaultResponse<FrameworkSettings> { Success = false }, service));
            Assert.Null(service.FrameworkSettings);

            var settings = new FrameworkSettings { AppCenter = new AppCenterSettings { AppId = "" } };
            var events = Fetch(new DefaultResponse<FrameworkSettings> { Success = true, Result = settings }, service);
            // FindAll keeps just these three types, so other events sent on success don't affect
            // the check. Complete must come before Initialized, on the same service that failed a
            // moment earlier.
            Assert.Equal(new[] { AppEventMessage.EventTypes.FetchStartupResourceLocationsComplete, AppEventMessage.EventTypes.Initialized }, events.FindAll(type =>
                type == AppEventMessage.EventTypes.FetchStartupResourceLocationsComplete || type == AppEventMessage.EventTypes.FetchStartupResourceLocationsFailed || type == AppEventMessage.EventTypes.Initialized));
            Assert.Same(settings, service.FrameworkSettings);
        }
    }
}
