/*
 * Checks that the image viewer HTML from UtilsHelper.WebViewUtility embeds the given picture
 * address as an img source and leaves no placeholder token behind. The Android app and file
 * services are registered in FreshIOC first, built on ServiceFake fakes for persistence, client
 * and logging.
 */
using FreshMvvm;
using RalvaRio.Platform.Droid.Services;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using Xunit;

namespace RalvaRio.Tests.Platform
{
    [Collection(nameof(ServiceFake))]
    public class ImageViewerAssetTests
    {
        /// <summary>Registers the instance as T's singleton in the app's container, as ServiceFake does its fakes.</summary>
        static void Register<T>(T instance) where T : class
        {
            // MakeGenericMethod calls Register with T and the instance's runtime type; setting the
            // returned registration's Instance field then makes T resolve to this very object.
            object registration = typeof(IFreshIOC).GetMethod(nameof(IFreshIOC.Register)).MakeGenericMethod(typeof(T), instance.GetType()).Invoke(FreshIOC.Container, null);
            registration.GetType().GetField("Instance").SetValue(registration, instance);
        }

        [Fact]
        public void TheTextingImageViewerIsTheAppsAssetShowingThePicturesAddress()
        {
            ServiceFake.Handlers.Clear();
            var logger = ServiceFake.Create<ILoggingService>();
            var appService = new DroidAppService(ServiceFake.Create<IPersistenceService>(), logger);
            Register<IAppService>(appService);
            Register<IFileService>(new DroidFileService(appService, ServiceFake.Create<IClientService>(), logger));

            var html = UtilsHelper.WebViewUtility.GetImageViewerHtml("https://api.twilio.com/2010-04-01/Media/ME1.jpg");

            Assert.Contains("<img src=\"https://api.twilio.com/2010-04-01/Media/ME1.jpg\"", html);
            Assert.DoesNotContain("||IMAGE_SOURCE||", html);
        }
    }
}
