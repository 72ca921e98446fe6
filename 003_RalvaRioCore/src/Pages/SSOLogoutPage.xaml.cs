using System;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    public partial class SSOLogoutPage : BasePage
    {
        private SSOLogoutPageModel pageModel;

        public SSOLogoutPage(SSOLogoutPageModel pageModel)
        {
            InitializeComponent();

            this.pageModel = pageModel;

            WebView.Navigating += new RalvaRio.Controls.WebViewNavigatingHandler(WebOnNavigating);
            WebView.Navigated += new RalvaRio.Controls.WebViewNavigatedHandler(WebOnEndNavigating);
        }

        void WebOnNavigating(object sender, RalvaRio.Controls.CookieNavigationEventArgs e)
        {
        }

        void WebOnEndNavigating(object sender, RalvaRio.Controls.CookieNavigatedEventArgs e)
        {
            // Logout finishes only when navigation lands exactly on one of the Auth endpoints (the
            // client's own among them), or on any URL starting with the sign-out prefix (matched ignoring case).
            if (
                (e.Url == pageModel.ClientService.DefaultBaseUrl + "Auth") ||
                (e.Url == "https://qa-mobile.crm-vendor.example/alnovia/api/Auth") ||
                (e.Url == "https://mobile.crm-vendor.example/alnovia/api/Auth") ||
                (e.Url.StartsWith("https://corp.sts.automaker.example/adfs/ls/?wa=wsignout", StringComparison.OrdinalIgnoreCase))
              )
            {
                // Runs on each qualifying navigation, so it may be called more than once if the
                // web view revisits these URLs.
                pageModel.FinishLogout();
            }
        }

    }
}
