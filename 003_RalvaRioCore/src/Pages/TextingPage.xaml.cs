/*
 * Hosts a web-based texting client and filters its navigations. URLs on three image hosts open an
 * in-app image viewer popup instead of navigating. Any other URL outside the two texting client
 * paths is cancelled. Allowed navigations turn the page model's loading flag on, and finished
 * navigations turn it off. Image viewer failures are logged instead of propagating.
 */
using System;
using System.Text.RegularExpressions;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Pages;
using RalvaRio.Util.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
	public partial class TextingPage : BasePage
	{
        private const string BRIRETEC_IMAGE_BASE_URL = "https://www.crm-vendor-images.example/images/";
        private const string TWILIO_IMAGE_BASE_URL = "https://api.twilio.com";

        /// <summary>
        /// Case-insensitive and anchored at the start, so it matches only https URLs whose host is
        /// one of the numbered external storage hosts.
        /// </summary>
        private Regex awsImageRegEx = new Regex(@"^https:\/\/s[0-9]+-external-[0-9]+\.amazonaws\.com\/.*", RegexOptions.IgnoreCase);

        public TextingPage()
        {
            InitializeComponent();

            ContentRowHeight = new GridLength(1, GridUnitType.Star);
        }

        private void Handle_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // Image links in twilio file store
            if (e.Url.StartsWith(BRIRETEC_IMAGE_BASE_URL, StringComparison.OrdinalIgnoreCase)
                || e.Url.StartsWith(TWILIO_IMAGE_BASE_URL, StringComparison.OrdinalIgnoreCase)
                || awsImageRegEx.IsMatch(e.Url))
            {
                // The image opens in a popup, and cancelling the navigation keeps the web view on
                // the conversation.
                ShowImageViewer(e.Url);

                e.Cancel = true;
                return;
            }

            // Both substring checks are case-sensitive, unlike the image checks; any other URL is
            // cancelled silently.
            if (!e.Url.Contains("app/textclient/") && !e.Url.Contains("rt/MessengerClient"))
            {
                e.Cancel = true;

                return;
            }

            if (BindingContext is BasePageModel vm)
            {
                // The flag drives bound UI, so it is set through the main-thread helper.
                ThreadHelper.InvokeOnMainThread(() => vm.IsLoadingData = true);
            }
        }

        private void Handle_Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (BindingContext is BasePageModel vm)
            {
                // Clears the loading flag set in Handle_Navigating once the web view reports
                // completion.
                ThreadHelper.InvokeOnMainThread(() => vm.IsLoadingData = false);
            }
        }

        /// <summary>
        /// Being async void, it catches every exception itself, so failures are logged instead of
        /// escaping to the navigation handler.
        /// </summary>
        private async void ShowImageViewer(string imageUrl)
        {
            try
            {
                var htmlText = UtilsHelper.WebViewUtility.GetImageViewerHtml(imageUrl);
                if (string.IsNullOrEmpty(htmlText))
                {
                    // Empty HTML is treated as a failure so that it follows the same logging path
                    // as any other error.
                    throw new Exception("An unknown exception occurred while trying to load the image viewer.");
                }

                var title = "Texting - Image Viewer";
                var popup = new WebViewPopupPage
                {
                    Title = title
                };

                // Web View popup
                var pageModel = new WebViewPopupPageModel();
                popup.BindingContext = pageModel;

                // The viewer shows HTML rather than a PDF, with zoom on, bounce off and no loading
                // indicator.
                pageModel.Init(new WebViewPopupPageModel.InitArgs
                {
                    TitleBarText = title,
                    Html = htmlText,
                    IsPdfViewer = false,
                    ZoomEnabled = true,
                    BouncesEnabled = false,
                    ShowLoadingIndicator = false
                });

                await ServiceHelper.NavigationService.PushPopUpPage(popup);
            }
            catch (Exception ex)
            {
                // Failures are logged with the caller's full name and a generic message, and no
                // popup is shown.
                ServiceHelper.LoggingService.LogException(
                    new ExceptionLoggingInfo(
                        ex,
                        ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(ShowImageViewer)),
                        string.Format(RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "open the image viewer")));
            }

        }

    }
}
