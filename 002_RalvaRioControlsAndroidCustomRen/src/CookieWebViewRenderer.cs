/*
 * Hosts a CookieWebView on an Android WebView and reports navigation back to the element through
 * its OnNavigating and OnNavigated methods. The renderer installs a CookieWebViewClient and
 * configures the WebView settings on each element change, and it logs any exception with an alert
 * instead of letting it escape. The client remembers the URL from OnPageStarted and reports that
 * same URL when the page finishes. A link that starts with the SSO callback address is caught
 * before it loads: its auth token goes into RequestVariables, and the element is told about the
 * callback instead.
 */
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.CookieWebView), typeof(RalvaRio.Controls.Android.CustomRenderers.CookieWebViewRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class CookieWebViewRenderer : WebViewRenderer
    {
        public CookieWebView CookieWebView
        {
            get { return this.Element as CookieWebView; }
        }

        public CookieWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            try
            {
                base.OnElementChanged(e);

                // This runs after base.OnElementChanged, which creates Control. The new client
                // holds the element current at this moment and raises its events.
                this.Control.SetWebViewClient(new CookieWebViewClient(this.CookieWebView));
                var webView = this.Control;

                webView.SetInitialScale(-1);
                webView.Settings.JavaScriptEnabled = true;
                webView.Settings.LoadWithOverviewMode = true;
                webView.Settings.UseWideViewPort = true;
                webView.Settings.BuiltInZoomControls = true;
                webView.Settings.AllowContentAccess = true;
                // File URLs may not read other files or cross-origin content, while plain file
                // access and content access stay allowed.
                webView.Settings.AllowFileAccessFromFileURLs = false;
                webView.Settings.AllowUniversalAccessFromFileURLs = false;
                webView.Settings.AllowFileAccess = true;
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "render the HTML viewer"), showAlert: true));
            }

        }

    }

    internal class CookieWebViewClient : WebViewClient, IValueCallback
    {
        readonly CookieWebView _cookieWebView;
        /// <summary>
        /// The same dictionary instance persists across callbacks and is handed to the element on
        /// every SSO callback.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> RequestVariables;
        /// <summary>
        /// Set in OnPageStarted and read by OnPageFinished, so the finished event reports the start
        /// URL rather than the url argument passed to OnPageFinished.
        /// </summary>
        private string currentUrl;

        internal CookieWebViewClient(CookieWebView cookieWebView)
        {
            this._cookieWebView = cookieWebView;
            this.RequestVariables = new System.Collections.Generic.Dictionary<string, string>();
        }

        public override void OnPageStarted(global::Android.Webkit.WebView view, string url, global::Android.Graphics.Bitmap favicon)
        {
            currentUrl = url;
            // Ordinary page starts carry no request variables; only the SSO path below fills them.
            _cookieWebView.OnNavigating(new CookieNavigationEventArgs()
            {
                Url = this.currentUrl,
                RequestVariables = null,
            });
            base.OnPageStarted(view, url, favicon);
        }

        public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, IWebResourceRequest request)
        {
            var url = request?.Url?.ToString() ?? string.Empty;

            if (url.StartsWith(ServiceHelper.SecurityService.SsoWebAuthCallbackUrl, StringComparison.OrdinalIgnoreCase))
            {
                var authToken = Core.Models.SSOTenant.GetAuthToken(url);
                // Indexer assignment replaces an earlier token under the same key instead of
                // throwing on a duplicate.
                this.RequestVariables["authtoken"] = authToken;

                _cookieWebView.OnNavigating(new CookieNavigationEventArgs()
                {
                    Url = ServiceHelper.SecurityService.SsoWebAuthCallbackUrl,
                    RequestVariables = this.RequestVariables,
                });

                // Returning true stops the WebView from loading the callback URL itself.
                return true;
            }

            if (_cookieWebView.Cancel)
            {
                // The flag is consumed: it is cleared here, and returning false lets the WebView
                // load the URL.
                _cookieWebView.Cancel = false;
                return false;
            }

            return base.ShouldOverrideUrlLoading(view, request);
        }

        public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
        {
            try
            {
                base.OnPageFinished(view, url);
                _cookieWebView.OnNavigated(new CookieNavigatedEventArgs()
                {
                    Url = this.currentUrl,
                });
            }
            catch (Exception e)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(e, ServiceHelper.LoggingService.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "load the HTML content"), showAlert: true));
            }
        }

        public void OnReceiveValue(Java.Lang.Object value)
        {
        }
    }

}
