using RalvaRio.Controls;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core
{
    /// <summary>
    /// The pages whose page models reach their web view: the worksheet pages run their script in the
    /// ExtendedWebView of the id the page hands them (the renderer matches its UniqueId), and the full
    /// credit application shows the form that its page model builds.
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class DealWebViewsTests
    {
        public DealWebViewsTests()
        {
            FormsTestPlatform.Init();
            ServiceFake.Handlers.Clear();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Register<IPermissionService>();
        }

        [Fact]
        public void TheQuoteWorksheetPageHandsItsWebViewsIdToItsPageModel()
        {
            var page = new QuoteWorksheetPage();
            var pageModel = new QuoteWorksheetPageModel();

            page.BindingContext = pageModel;

            var webView = page.FindByName<ExtendedWebView>("WorksheetWebView");
            Assert.NotNull(webView);
            Assert.Equal(webView.UniqueId, pageModel.WebViewId);
        }

        [Fact]
        public void TheWebViewPageHandsItsWebViewsIdToItsPageModel()
        {
            var page = new WebViewPage();
            var pageModel = new WebViewPageModel();

            page.BindingContext = pageModel;

            Assert.Equal(page.FindByName<ExtendedWebView>("WebView").UniqueId, pageModel.WebViewId);
        }

        [Fact]
        public void TheFullCreditApplicationShowsThePageSourceOfItsPageModel()
        {
            var page = new CreditApplicationFullPage();
            var pageModel = new CreditApplicationFullPageModel();
            page.BindingContext = pageModel;
            var form = new HtmlWebViewSource { Html = "<form action=\"CreditApplication/Index.aspx\"></form>" };

            pageModel.PageSource = form;

            Assert.Same(form, page.FindByName<ExtendedWebView>("CreditWebView").Source);
        }
    }
}
