using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    public delegate void WebViewNavigatingHandler(object sender, CookieNavigationEventArgs e);

    public delegate void WebViewNavigatedHandler(object sender, CookieNavigatedEventArgs e);

    public class CookieNavigationEventArgs : EventArgs
    {
        public string Url { get; set; }

        /// <summary>
        /// The values the renderer took from the sign-in callback URL ("authtoken"); null for any
        /// other navigation.
        /// </summary>
        public Dictionary<string, string> RequestVariables { get; set; }
    }

    public class CookieNavigatedEventArgs : EventArgs
    {
        public string Url { get; set; }
    }

    /// <summary>
    /// The sign-in web view. Its renderer reports each page start in Navigating, each finished
    /// page in Navigated, and the sign-in callback URL, with the token it carries, in Navigating.
    /// While Cancel is set, the next navigation loads without the base web view's checks, and
    /// Cancel is cleared.
    /// </summary>
    public class CookieWebView : WebView
    {
        public new event WebViewNavigatingHandler Navigating;

        public new event WebViewNavigatedHandler Navigated;

        public bool Cancel { get; set; }

        public void OnNavigating(CookieNavigationEventArgs e)
        {
            Navigating?.Invoke(this, e);
        }

        public void OnNavigated(CookieNavigatedEventArgs e)
        {
            Navigated?.Invoke(this, e);
        }
    }
}
