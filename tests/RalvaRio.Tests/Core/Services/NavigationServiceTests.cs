/*
 * Checks how NavigationService.PopPopupPage treats the page model of the popup it closes, pushing
 * popups onto the Rg.Plugins.Popup stack directly. Create builds the service over fakes and first
 * empties that stack, which every test shares.
 */
using System.Reflection;
using System.Threading.Tasks;
using RalvaRio.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.Pages;
using RalvaRio.Util.ServiceInterfaces;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Services
{
    [Collection(nameof(ServiceFake))]
    public class NavigationServiceTests
    {
        /// <summary>
        /// An empty page model type used for the popups' binding contexts.
        /// </summary>
        class Model : BasePageModel
        {
        }

        NavigationService Create()
        {
            FormsTestPlatform.Init();
            DependencyService.Register<IDeviceOrientation, ClientServiceTests.Orientation>();
            ServiceFake.Handlers.Clear();
            var navigationService = new NavigationService(ServiceFake.Create<INetworkService>(), FormsTestPlatform.Logger);
            // persistenceService is not a constructor parameter, so reflection sets it to a fake.
            typeof(NavigationService).GetField("persistenceService", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(navigationService, ServiceFake.Create<IPersistenceService>());
            // PopupNavigation.Instance is static, so popups left by other tests are popped one by
            // one, blocking on each.
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync().Wait();
            return navigationService;
        }

        // A popup bound to the page model of the page under it (CustomerFilters, InventoryFilters) is closed
        // without disposing that page model or losing its binding; a popup's own page model is disposed with it.
        [Fact]
        public async Task Closing_a_popup_disposes_its_own_page_model_and_leaves_its_pages_one()
        {
            var navigationService = Create();
            // pageModel has a page of its own, while ownModel has none.
            var pageModel = new Model { CurrentPage = new BasePage() };
            var sharingPopup = new BasePopupPage { BindingContext = pageModel };
            var ownModel = new Model();
            var ownPopup = new BasePopupPage { BindingContext = ownModel };

            await PopupNavigation.Instance.PushAsync(sharingPopup);
            await PopupNavigation.Instance.PushAsync(ownPopup);
            // The first pop closes the top popup, ownPopup.
            await navigationService.PopPopupPage();

            Assert.True(ownModel.IsDisposed);
            Assert.Null(ownPopup.BindingContext);
            Assert.Single(PopupNavigation.Instance.PopupStack);

            // The second pop closes sharingPopup, whose model belongs to the page beneath it.
            await navigationService.PopPopupPage();

            Assert.False(pageModel.IsDisposed);
            Assert.Same(pageModel, sharingPopup.BindingContext);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }
    }
}
