/*
 * Calls CookieWebView's OnNavigating and OnNavigated directly, as a renderer would report a page
 * load. It checks that subscribers to Navigating and Navigated get the view itself as sender and
 * the very argument objects passed in, in call order.
 */
using System.Collections.Generic;
using RalvaRio.Controls;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class CookieWebViewTests
    {
        public CookieWebViewTests() => FormsPlatform.Init();

        [Fact]
        public void TheRenderersReportsReachTheNavigationEventsWithTheView()
        {
            var webView = new CookieWebView();
            var seen = new List<(object Sender, object Args)>();
            webView.Navigating += new WebViewNavigatingHandler((sender, e) => seen.Add((sender, e)));
            webView.Navigated += new WebViewNavigatedHandler((sender, e) => seen.Add((sender, e)));
            // Only the identity of these arguments is checked; the URL and request variables are
            // just filled in.
            var navigating = new CookieNavigationEventArgs { Url = "https://sso.example/callback", RequestVariables = new Dictionary<string, string> { ["authtoken"] = "t" } };
            var navigated = new CookieNavigatedEventArgs { Url = "https://sso.example/callback" };

            webView.OnNavigating(navigating);
            webView.OnNavigated(navigated);

            Assert.Equal(new (object, object)[] { (webView, navigating), (webView, navigated) }, seen);
        }
    }
}
