/*
 * Code-behind that hosts a WebView for WebViewPageModel. It reports the start and end of each
 * navigation to the page model. On navigation start it alerts on unsupported URLs, can inject a
 * window.open override, and closes Worksheet pages on marker URLs. On navigation end it closes
 * Website pages when the ReturnUrl is reached. Both handlers do nothing until the binding context
 * is a WebViewPageModel.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalvaRio.Core.PageModels;
using RalvaRio.Controls;
using RalvaRio.Util.Pages;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.ServiceInterfaces;

using FreshMvvm;

namespace RalvaRio.Core.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WebViewPage : BasePage, IWebViewPage
	{
		public WebViewPage()
		{
			InitializeComponent();
			ContentRowHeight = GridLength.Star;
		}

		private WebViewPageModel pageModel
		{
			get { return BindingContext as WebViewPageModel; }
		}

		public bool CanGoBack => WebView.CanGoBack;

		public void GoBack()
		{
			WebView.GoBack();
		}

		public void Refresh()
		{
			WebView.Reload();
		}

		/// <summary>
		/// Replaces window.open so a request for a new window loads its URL in this same view.
		/// </summary>
		const string OPEN_OVERRIDE_SCRIPT = @"
                    window.open = function (open) {
                        return function (url, name, features) {
                            window.location.href = url;
                        };
                    } (window.open);
                ";

		private string OPEN_OVERRIDE_URL = @"javascript:
                    window.open = function (open) {
                        return function (url, name, features) {
                            window.location.href = url;
                        };
                    } (window.open);
                ";

		private void Handle_Navigating(object sender, WebNavigatingEventArgs e)
		{
			if(pageModel == null)
			{
				return;
			}

			// On Android, the javascript: form of the override raises a navigation of its own, and
			// this skips it so it is not handled as a page load.
			if(Device.RuntimePlatform == "Android" && e.Url.Equals(OPEN_OVERRIDE_URL, StringComparison.OrdinalIgnoreCase) == true)
			{
				return;
			}
			pageModel.LoadingStarted(e.Url);

			// Matching is by case-insensitive prefix and the first match wins. Navigation still
			// continues, and only an alert is shown.
			WebViewPageModel.UnsupportedUrl unsupportedUrl = pageModel.UnsupportedUrls.FirstOrDefault(url => e.Url.StartsWith(url.Url, StringComparison.OrdinalIgnoreCase) == true);
			if(unsupportedUrl != null)
			{
				pageModel.DisplayAlert(unsupportedUrl.AlertTitle, unsupportedUrl.AlertMessage, 0, null, "OK", null);
			}

			if(pageModel.OverrideWindowOpenScript)
			{
				WebView.Eval(OPEN_OVERRIDE_SCRIPT);
			}

			if(pageModel.PageType == WebViewPageModel.WebPageTypes.Worksheet)
			{
				if(e != null)
				{
					// Worksheet pages close themselves on these URLs and return before the loading
					// flag is set.
					if(e.Url.Contains("eleadcrm.com/sip/") || e.Url.Contains("?event=viewing_complete") == true)
					{
						FreshIOC.Container.Resolve<INavigationService>().PopPage(null, true);
						return;
					}
				}

				// A URL containing "integratorname=comments" loads without turning on the loading
				// indicator.
				if(e != null && e.Url.Contains("integratorname=comments") == false)
				{
					pageModel.IsLoadingData = true;
				}
			}
			else
			{
				pageModel.IsLoadingData = true;
			}
		}

		private void Handle_Navigated(object sender, WebNavigatedEventArgs e)
		{
			if(pageModel == null)
			{
				return;
			}
			pageModel.IsLoadingData = false;

			pageModel.LoadingCompleted(e.Url);

			if(pageModel.PageType == WebViewPageModel.WebPageTypes.Website && String.IsNullOrEmpty(pageModel.ReturnUrl) == false)
			{
				string eventUrl = e.Url;
				string returnUrl = pageModel.ReturnUrl;

				if(pageModel.ReturnUrlIgnoreScheme == true)
				{
					eventUrl = eventUrl.Replace("https", "http");
					returnUrl = returnUrl.Replace("https", "http");
				}

				if(eventUrl.StartsWith(returnUrl, StringComparison.OrdinalIgnoreCase) == true)
				{
					// The page pops with the original URL, not the one with the scheme changed.
					pageModel.NavigationService.PopPage(e.Url, true);
				}
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if(pageModel != null)
			{
				// Gives the page model this page so it can call GoBack, Refresh and CanGoBack, and
				// the web view's id that Export and Print evaluate their script in.
				pageModel.Page = this;
				pageModel.WebViewId = WebView.UniqueId;
			}
		}
	}
}
