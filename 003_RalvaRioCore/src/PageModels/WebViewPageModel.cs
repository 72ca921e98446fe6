/*
 * Drives one embedded web view page. Init copies an InitArgs bundle onto the model and chooses the
 * page source by page type: a CRM report source, a worksheet URL fetched for an activity, or a
 * plain URL. The view reports navigation through LoadingStarted and LoadingCompleted, which add
 * entries to and mark entries in a shared list of load requests. The IsLoadingData override and
 * two optional background monitors read that list to show or hide the busy indicator, or to offer
 * to leave an unresponsive page. Toolbar taps turn page HTML or the current URL into a URL handed
 * to each item's callback. Back presses walk the web history before popping the page.
 */
using System;
using System.Threading.Tasks;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Models;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Xamarin.Forms;
using FreshMvvm;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Plugin.Iconize;
using RalvaRio.Util.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Core.Queries;
using Rg.Plugins.Popup.Services;
using System.Windows.Input;
using System.Threading;
using System.Text.RegularExpressions;
using RalvaRio.Util.ClassInterfaces.Logging;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Util.Helpers.UtilsHelper;

namespace RalvaRio.Core.PageModels
{
	public class WebViewPageModel : BasePageModel
	{
		#region Page Classes
		/// <summary>
		/// Passed to Init as initData; Init reads each property, copying most onto the model and
		/// passing Activity to LoadActivity for worksheet pages.
		/// </summary>
		public class InitArgs
		{
			public string PageTitle { get; set; }
			public WebPageTypes PageType { get; set; } = WebPageTypes.Website;
			public ActivityHistory Activity { get; set; }
			public string Url { get; set; }
			public string ReturnUrl { get; set; }
			public bool ReturnUrlIgnoreScheme { get; set; }
			public LoadingIndicatorTypes LoadingIndicatorType { get; set; } = LoadingIndicatorTypes.Every;
			/// <summary>
			/// A zero timeout here or in UrlLoadingTimeout keeps the matching background monitor
			/// from starting, because Init only starts a monitor for a positive value.
			/// </summary>
			public TimeSpan IndicatorLoadingTimeout { get; set; } = TimeSpan.Zero;
			public TimeSpan UrlLoadingTimeout { get; set; } = TimeSpan.Zero;
			public List<ToolbarItem> ToolbarItems { get; set; } = new List<ToolbarItem>();
			public string BackButtonConfirmMessage { get; set; }
			public object BackButtonReturnValue { get; set; }
			public bool OverrideWindowOpenScript { get; set; } = true;
			public List<UnsupportedUrl> UnsupportedUrls { get; set; } = new List<UnsupportedUrl>();
			public bool IsBrowserBackEnabled { get; set; } = true;
			public bool IsNavBarEnabled { get; set; } = true;
		}

		/// <summary>
		/// Action picks the branch in ToolbarItemClicked, and Callback receives the URL that branch
		/// produces; export, print and browser branches call it with a null check, so a missing
		/// callback just drops the result.
		/// </summary>
		public class ToolbarItem : ILogItem
		{
			public enum ActionTypes
			{
				Export,
				Print,
				OpenCurrentUrlInBrowser,
				OpenOriginalUrlInBrowser,
				Refresh
			}

			public string Icon { get; set; }
			public double IconSize { get; set; } = Device.Idiom == TargetIdiom.Tablet ? 28 : 24;
			public ActionTypes Action { get; set; }
			public Action<object> Callback { get; set; }
			public string LogValue => Icon;
		}

		/// <summary>
		/// Intended for the two open-in-browser actions; its callback hands the received URL to the
		/// system launcher and does nothing for a null or empty value.
		/// </summary>
		public class BrowserToolbarItem : ToolbarItem
		{
			public BrowserToolbarItem(ActionTypes action)
			{
				Icon = Device.RuntimePlatform == Device.iOS ? "fab-safari" : "fab-chrome";
				Action = action;
				Callback = OnOpenBrowser;
			}

			private async void OnOpenBrowser(object browserUrl)
			{
				var urlString = browserUrl?.ToString();

				if (string.IsNullOrEmpty(urlString))
					return;

				await Launcher.OpenAsync(new Uri(urlString));
			}
		}

		/// <summary>
		/// Receives the download URL built by GetDocumentUrl, which is null when the upload failed,
		/// so nothing opens in that case.
		/// </summary>
		public class ExportToolbarItem : ToolbarItem
		{
			public ExportToolbarItem()
			{
				Icon = "md-file-download";
				IconSize = Device.Idiom == TargetIdiom.Tablet ? 30 : 26;
				Action = ToolbarItem.ActionTypes.Export;
				Callback = OnExport;
			}

			private async void OnExport(object documentUrl)
			{
				var urlString = documentUrl?.ToString();

				if (string.IsNullOrEmpty(urlString))
					return;

				await Launcher.OpenAsync(new Uri(urlString));
			}
		}

		/// <summary>
		/// The URL it receives points to an uploaded HTML copy whose appended script calls
		/// window.print one second after loading, so opening it starts printing in the browser.
		/// </summary>
		public class PrintToolbarItem : ToolbarItem
		{
			public PrintToolbarItem()
			{
				Icon = "md-print";
				Action = ToolbarItem.ActionTypes.Print;
				Callback = OnPrint;
			}

			private async void OnPrint(object documentUrl)
			{
				var urlString = documentUrl?.ToString();

				if (string.IsNullOrEmpty(urlString))
					return;

				await Launcher.OpenAsync(new Uri(urlString));
			}
		}

		/// <summary>
		/// No callback is set here; ToolbarItemClicked assigns OnRefresh on the first tap, which
		/// reloads through the view.
		/// </summary>
		public class RefreshToolbarItem : ToolbarItem
		{
			public RefreshToolbarItem()
			{
				Icon = "md-refresh";
				Action = ActionTypes.Refresh;
			}
		}

		/// <summary>
		/// One entry per navigation reported by LoadingStarted; the monitors compare StartTime
		/// against their timeouts, and LoadingCompleted sets IsCompleted.
		/// </summary>
		public class LoadUrlRequest
		{
			public string Url { get; set; }
			public DateTime StartTime { get; set; }
			public bool IsCompleted { get; set; }
		}

		public class UnsupportedUrl
		{
			public string Url { get; set; }
			public string AlertTitle { get; set; }
			public string AlertMessage { get; set; }
		}
		#endregion

		#region Page Properties
		public IWebViewPage Page { get; set; }
		public enum LoadingIndicatorTypes
		{
			Off,
			OneTime,
			Every
		}

		private string url { get; set; }
		public string ReturnUrl { get; set; }
		public bool ReturnUrlIgnoreScheme { get; set; }
		public enum WebPageTypes
		{
			CRMReport,
			Worksheet,
			Website
		}
		public WebPageTypes PageType { get; set; } = WebPageTypes.Website;
		public LoadingIndicatorTypes LoadingIndicatorType { get; set; } = LoadingIndicatorTypes.Every;
		/// <summary>
		/// Entries are appended and marked complete but never removed, so the last element is
		/// always the most recently started navigation.
		/// </summary>
		private List<LoadUrlRequest> loadUrlRequests { get; set; } = new List<LoadUrlRequest>();
		private TimeSpan indicatorLoadingTimeout { get; set; } = TimeSpan.Zero;
		private TimeSpan urlLoadingTimeout { get; set; } = TimeSpan.Zero;
		private CancellationTokenSource indicatorLoadingCancellationToken = new CancellationTokenSource();
		private CancellationTokenSource urlLoadingCancellationToken = new CancellationTokenSource();
		private string backButtonConfirmMessage { get; set; }
		private object backButtonReturnValue { get; set; }
		public bool OverrideWindowOpenScript { get; set; } = true;
		public List<UnsupportedUrl> UnsupportedUrls { get; set; } = new List<UnsupportedUrl>();
		public bool IsBrowserBackEnabled { get; set; } = true;
		public bool IsNavBarEnabled { get; set; } = true;

		public Guid? WebViewId { get; set; }

		private string _currentLoadedUrl;
		/// <summary>
		/// Null until the view reports its first navigation.
		/// </summary>
		private string currentLoadingUrl => loadUrlRequests.LastOrDefault()?.Url;
		private string currentLoadedUrl
		{
			get => StringUtility.IsNullOrEmptyCoalescing(_currentLoadedUrl, currentLoadingUrl);
			set => _currentLoadedUrl = value;
		}

		#region Endpoints
		IEndpointService<CompanyWorksheet> companyWorksheetsEndpoint;
		IEndpointService<FileUrl> filesEndpoint;
		#endregion

		WebViewSource pageSource;

		public WebViewSource PageSource
		{
			get => pageSource;
			set
			{
				pageSource = value;
				RaisePropertyChanged(nameof(PageSource));
			}
		}

		List<ToolbarItem> toolbarItems;
		public List<ToolbarItem> ToolbarItems
		{
			get => toolbarItems;
			set
			{
				toolbarItems = value;
				RaisePropertyChanged(nameof(ToolbarItems));
			}
		}

		/// <summary>
		/// Setting true is filtered by LoadingIndicatorType: Every shows the indicator for each
		/// load, OneTime shows it only while no request has completed, and Off never shows it;
		/// setting false always clears it. Example: with OneTime, once LoadingCompleted marks the
		/// first entry, a later navigation that sets true leaves the indicator hidden.
		/// </summary>
		public override bool IsLoadingData
		{
			get => base.IsLoadingData;
			set
			{
				if (value)
				{
					switch (LoadingIndicatorType)
					{
						case LoadingIndicatorTypes.Every:
							base.IsLoadingData = true;
							break;
						case LoadingIndicatorTypes.OneTime:
							base.IsLoadingData = !loadUrlRequests.Any(r => r.IsCompleted);
							break;
						case LoadingIndicatorTypes.Off:
							base.IsLoadingData = false;
							break;
					}
				}
				else
				{
					base.IsLoadingData = false;
				}
			}
		}

		ICommand backButtonClickedCommand;
		public ICommand BackButtonClickedCommand
		{
			get => backButtonClickedCommand;
			set
			{
				backButtonClickedCommand = value;
				this.RaisePropertyChanged(() => BackButtonClickedCommand);
			}
		}

		ExtendedCommand<ToolbarItem> toolbarItemClickedCommand;
		public ExtendedCommand<ToolbarItem> ToolbarItemClickedCommand
		{
			get => toolbarItemClickedCommand;
			set
			{
				toolbarItemClickedCommand = value;
				RaisePropertyChanged(nameof(ToolbarItemClickedCommand));
			}
		}
		#endregion

		#region Page Methods
		/// <summary>
		/// The base title is a placeholder until Init assigns PageTitle.
		/// </summary>
		public WebViewPageModel() : base("Unknown Page")
		{
			// Setup commands
			BackButtonClickedCommand = new ExtendedCommand(BackButtonClicked);
			ToolbarItemClickedCommand = new ExtendedCommand<ToolbarItem>(ToolbarItemClicked, queueCommand: true);
		}

		/// <summary>
		/// initData must be an InitArgs, or the first property read throws on null. The worksheet
		/// branch is awaited, so for worksheets the monitors and base.Init start only after the
		/// worksheet request returns.
		/// </summary>
		public override async void Init(object initData)
		{
			var pageModel = initData as InitArgs;
			PageTitle = pageModel.PageTitle;
			PageType = pageModel.PageType;
			ToolbarItems = pageModel.ToolbarItems;
			url = pageModel.Url;
			ReturnUrl = pageModel.ReturnUrl;
			ReturnUrlIgnoreScheme = pageModel.ReturnUrlIgnoreScheme;
			LoadingIndicatorType = pageModel.LoadingIndicatorType;
			indicatorLoadingTimeout = pageModel.IndicatorLoadingTimeout;
			urlLoadingTimeout = pageModel.UrlLoadingTimeout;
			backButtonConfirmMessage = pageModel.BackButtonConfirmMessage;
			backButtonReturnValue = pageModel.BackButtonReturnValue;
			OverrideWindowOpenScript = pageModel.OverrideWindowOpenScript;
			UnsupportedUrls = pageModel.UnsupportedUrls;
			IsBrowserBackEnabled = pageModel.IsBrowserBackEnabled;
			IsNavBarEnabled = pageModel.IsNavBarEnabled;

			// Initialize endpoints
			if (PageType == WebPageTypes.CRMReport)
			{
				// Only CRM report pages get the files endpoint, which GetDocumentUrl posts uploads
				// to.
				filesEndpoint = ClientService.AppEndpoint<FileUrl>("Files");

				// Setup the page source
				PageSource = WebViewUtility.GetCRMPageSource(url);
			}
			else if (PageType == WebPageTypes.Worksheet)
			{
				companyWorksheetsEndpoint = ClientService.AppEndpoint<CompanyWorksheet>("CompanyWorksheets");

				await LoadActivity(pageModel.Activity);
			}
			else
			{
				PageSource = new UrlWebViewSource
				{
					Url = pageModel.Url
				};
			}

			// Each monitor gets its own token, so LoadingCompleted can stop the URL monitor in
			// OneTime mode while the indicator monitor keeps running.
			if (urlLoadingTimeout > TimeSpan.Zero && LoadingIndicatorType != LoadingIndicatorTypes.Off)
				Task.Run(() => MonitorUrlLoadingRequests(urlLoadingCancellationToken.Token), urlLoadingCancellationToken.Token);

			if (indicatorLoadingTimeout > TimeSpan.Zero && LoadingIndicatorType != LoadingIndicatorTypes.Off)
				Task.Run(() => MonitorIndicatorLoadingRequests(indicatorLoadingCancellationToken.Token), indicatorLoadingCancellationToken.Token);

			base.Init(initData);
		}

		/// <summary>
		/// Tokens are cancelled before they are disposed, so a monitor waiting in Task.Delay wakes
		/// with a cancellation and its loop ends.
		/// </summary>
		public override void Dispose(bool disposing)
		{
			if (!IsDisposed && disposing)
			{
				ToolbarItems?.Dispose();
				ToolbarItems = default;

				urlLoadingCancellationToken?.Cancel();
				urlLoadingCancellationToken?.Dispose();
				urlLoadingCancellationToken = default;

				indicatorLoadingCancellationToken?.Cancel();
				indicatorLoadingCancellationToken?.Dispose();
				indicatorLoadingCancellationToken = default;

				loadUrlRequests?.Dispose();
				loadUrlRequests = default;

				UnsupportedUrls?.Dispose();
				UnsupportedUrls = default;

				BackButtonClickedCommand = default;
				ToolbarItemClickedCommand = default;

				Page = default;
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Page Event Handlers
		/// <summary>
		/// A null activity closes the page instead of loading anything. If the worksheet response
		/// or its result is null, PageSource stays unset.
		/// </summary>
		private async Task LoadActivity(ActivityHistory activity)
		{
			if (activity != null)
			{
				var companyWorksheetsResponse = await companyWorksheetsEndpoint.GetAsync(new CompanyWorksheetsQuery { ActivityId = activity.id });

				if (companyWorksheetsResponse != null && companyWorksheetsResponse.Result != null)
				{
					var viewableDocumentUrl = companyWorksheetsResponse.Result.ViewableDocumentUrl;

					PageSource = new UrlWebViewSource
					{
						Url = viewableDocumentUrl
					};

					if (activity.Name.StartsWith("Sign Document", StringComparison.OrdinalIgnoreCase))
					{
						var uri = new Uri(viewableDocumentUrl);
						var baseUrl = uri.Scheme + "://" + uri.Host;
						var loadingPage = baseUrl + "/Signing/staticpage/loading";

						UnsupportedUrls.Add(new UnsupportedUrl{ Url = loadingPage, AlertTitle = "Limited Functionality", AlertMessage = "This functionality may not be fully supported with the current device platform. If you cannot view or download the PDF file then please use the web-based CRM application."});
					}
				}
			}
			else
			{
				await NavigationService.PopPage(animate: true);
			}
		}

		private async void ToolbarItemClicked(ToolbarItem item)
		{
			// The script's last expression is the full page markup, which the view passes back as
			// the evaluation result.
			var javascript = @"
                    function getHtml() {
                        var html = document.documentElement.outerHTML;
                        return html;
                    }

                    getHtml();
                ";

			if (item.Action == ToolbarItem.ActionTypes.Export || item.Action == ToolbarItem.ActionTypes.Print)
			{
				// WebViewId must be set, or .Value throws; the message carries the id so the
				// matching view evaluates the script and calls back with the HTML.
				MessagingCenter.Send(new WebViewEvalMessage(WebViewId.Value, javascript, async (html) =>
				{
					// CRM report HTML is rewritten first, so links in the exported or printed copy
					// point at the CRM server rather than at relative paths.
					if (PageType == WebPageTypes.CRMReport)
						html = GetCRMReportHtml(item, html);

					string downloadedUrl = null;

					// Export uploads the HTML as an .xls file, and Print uploads it as .html with
					// the print script appended; either result may be null on failure.
					if (item.Action == ToolbarItem.ActionTypes.Export)
						downloadedUrl = await GetDocumentUrl(html, ".xls");
					else if (item.Action == ToolbarItem.ActionTypes.Print)
						downloadedUrl = await GetDocumentUrl(html, ".html", invokePrinting: true);

					item.Callback?.Invoke(downloadedUrl);
				}), nameof(WebViewEvalMessage));
			}
			else if (item.Action == ToolbarItem.ActionTypes.OpenCurrentUrlInBrowser)
			{
				await OpenInBrowser(item, currentLoadedUrl);
			}
			else if (item.Action == ToolbarItem.ActionTypes.OpenOriginalUrlInBrowser)
			{
				await OpenInBrowser(item, url);
			}
			else if (item.Action == ToolbarItem.ActionTypes.Refresh)
			{
				// OnRefresh is stored on the item on the first tap, so later taps reuse it; a
				// callback supplied by the caller is kept instead.
				item.Callback = item.Callback ?? OnRefresh;
				item.Callback(currentLoadedUrl);
			}
		}

		/// <summary>
		/// An empty URL does nothing. For CRM reports, the path relative to CRMBaseUrl is wrapped
		/// in a login form, which is uploaded, and the callback receives the uploaded document's
		/// URL, which is null if the upload failed.
		/// </summary>
		private async Task OpenInBrowser(ToolbarItem item, string url)
		{
			if (string.IsNullOrEmpty(url))
				return;

			if (PageType == WebPageTypes.CRMReport)
			{
				var htmlForm = WebViewUtility.GetCRMLoginForm(url.Replace(ClientService.CRMBaseUrl, string.Empty, StringComparison.OrdinalIgnoreCase));
				url = await GetDocumentUrl(htmlForm, ".html");
			}

			item.Callback?.Invoke(url);
		}

		private void OnRefresh(object currentUrl)
		{
			Page.Refresh();
		}
		#endregion

		#region Helpers Methods
		/// <summary>
		/// Returns null for empty input. If any step throws, the exception is logged and the markup
		/// is returned as it stood after the last completed step.
		/// </summary>
		private string GetCRMReportHtml(ToolbarItem toolbarItem, string html)
		{
			string result = null;

			try
			{
				if (string.IsNullOrEmpty(html))
					return result;

				result = html;
				var crmReportBaseUrl = ClientService.CRMBaseUrl + @"reports/";
				var htmlOnly = toolbarItem.Action == ToolbarItem.ActionTypes.Export;
				// Export passes true to HtmlMarkupOnly; print passes false.
				result = result.HtmlMarkupOnly(htmlOnly);
				// Single-quoted attribute values become double-quoted, because every regex below
				// only matches href=" or src=".
				result = result.Replace("='", "=\"");
				result = result.Replace("'>", "\">");
				// Lookaheads consume nothing, so the reports base is inserted before a relative
				// path that starts with a letter or a character plus slash and is not http or
				// javascript: Example: href="Detail.aspx" becomes
				// href="{CRMBaseUrl}reports/Detail.aspx". A "../" path fails this lookahead and is
				// left for the next two rules.
				result = Regex.Replace(result, "href=\"((?=[a-zA-Z]|.\\/)(?!http|javascript:))", "href=\"" + crmReportBaseUrl, RegexOptions.IgnoreCase);
				// Parent-relative href and src paths resolve against the CRM root instead of the
				// reports folder.
				result = Regex.Replace(result, "href=\"..\\/", "href=\"" + ClientService.CRMBaseUrl, RegexOptions.IgnoreCase);
				result = Regex.Replace(result, "src=\"..\\/", "src=\"" + ClientService.CRMBaseUrl, RegexOptions.IgnoreCase);

				// Report links of the form "N,N|target" are resolved against the current page URL
				// with its query string removed.
				if (!string.IsNullOrEmpty(currentLoadedUrl))
				{
					var uri = new Uri(currentLoadedUrl);
					var baseUrl = uri.ToString();
					var query = uri.Query;

					if (!string.IsNullOrEmpty(query))
						baseUrl = baseUrl.Replace(query, string.Empty, StringComparison.OrdinalIgnoreCase);

					// This runs before the next rule so that "N,N|../" links get the CRM root
					// rather than the page URL.
					result = Regex.Replace(result, "href=\"[0-9]+,[0-9]+\\|..\\/", "href=\"" + ClientService.CRMBaseUrl, RegexOptions.IgnoreCase);
					result = Regex.Replace(result, "href=\"[0-9]+,[0-9]+\\|", "href=\"" + baseUrl, RegexOptions.IgnoreCase);
				}

				// javascript: links are turned into a nojs attribute, so they no longer act as
				// links once the HTML is served outside the app.
				result = Regex.Replace(result, "href=\"javascript:", "nojs=\"nojs", RegexOptions.IgnoreCase);
			}
			catch (Exception ex)
			{
				LogException(new Util.Models.Logging.ExceptionLoggingInfo(
							ex,
							Logger.CallerFullName(GetType(), nameof(GetCRMReportHtml)),
							string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "format the report")));
			}

			return result;
		}

		/// <summary>
		/// Uploads the HTML as a base64 attachment named "File" plus ext, using a token-issuing
		/// query, and builds the download URL from the returned token against DefaultBaseUrl. Any
		/// failure is logged and gives null; the loading indicator is raised, through the
		/// IsLoadingData filter, for the duration and cleared in finally.
		/// </summary>
		private async Task<string> GetDocumentUrl(string html, string ext, bool invokePrinting = false)
		{
			string url = null;
			var errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the document url");

			try
			{
				IsLoadingData = true;

				if (invokePrinting)
				{
					var printScript = @"<script>window.setTimeout(function () { window.print(); }, 1000);</script>";
					html += printScript;
				}

				var data = html.ToBase64();

				if (!data.Success)
					throw new Exception("There was an unknown exception while trying to convert the document to base64.");

				var attachment = new Attachment
				{
					FileName = "File" + ext,
					Type = AttachmentType.Document,
					Data = data.Data
				};

				var fileQuery = new FileQuery { Method = FileQuery.Methods.GetFileToken };
				var filePostResponse = await filesEndpoint.PostAsync<FileUrl, Attachment>(attachment, query: fileQuery);

				if (filePostResponse?.Success != true || filePostResponse.Result == null)
					throw new Exception("There was an unknown exception while trying to get the document url.");

				// A friendly message from the server is appended to the logged message before
				// aborting.
				if (!string.IsNullOrEmpty(filePostResponse.Result.FriendlyExceptionMessage))
				{
					errMessage += " " + filePostResponse.Result.FriendlyExceptionMessage;
					throw new Exception(filePostResponse.Result.FriendlyExceptionMessage);
				}

				var fileUrlResponse = filePostResponse.Result;

				if (string.IsNullOrEmpty(fileUrlResponse.Token))
					throw new Exception("Document url auth token is invalid.");

				// The attachment name is copied onto the response before BuildUrl runs.
				fileUrlResponse.FileName = attachment.FileName;

				url = fileUrlResponse.BuildUrl(ClientService.DefaultBaseUrl);
			}
			catch (Exception ex)
			{
				LogException(new Util.Models.Logging.ExceptionLoggingInfo(
					ex,
					Logger.CallerFullName(GetType(), nameof(GetDocumentUrl)),
					errMessage));
			}
			finally
			{
				IsLoadingData = false;
			}

			return url;
		}

		/// <summary>
		/// The order matters: web history is walked first when enabled, then the page is popped
		/// with the configured return value, asking for confirmation first only when a message was
		/// configured.
		/// </summary>
		protected async void BackButtonClicked()
		{
			if (IsBrowserBackEnabled && Page?.CanGoBack == true)
			{
				Page.GoBack();
			}
			else if (string.IsNullOrEmpty(backButtonConfirmMessage))
			{
				await NavigationService.PopPage(backButtonReturnValue, animate: true);
			}
			else
			{
				var userConfirm = await CoreMethods.DisplayAlert("Confirmation Required", backButtonConfirmMessage, "OK", "CANCEL");

				if (userConfirm)
					await NavigationService.PopPage(backButtonReturnValue, animate: true);
			}
		}

		/// <summary>
		/// Called by the view when a navigation begins; the start time feeds both monitors and the
		/// URL becomes currentLoadingUrl.
		/// </summary>
		public void LoadingStarted(string url)
		{
			loadUrlRequests.Add(new LoadUrlRequest
			{
				Url = url,
				StartTime = DateTime.Now
			});
		}

		/// <summary>
		/// Only the oldest pending request with a matching URL (case-insensitive) is marked
		/// complete, so each load of the same URL completes its own entry.
		/// </summary>
		public void LoadingCompleted(string url)
		{
			// The loaded URL is stored even when no pending request matches it, so
			// currentLoadedUrl follows redirects and untracked loads.
			currentLoadedUrl = url;

			// In OneTime mode the first completion permanently stops the unresponsive-page
			// monitor.
			if (LoadingIndicatorType == LoadingIndicatorTypes.OneTime)
				urlLoadingCancellationToken?.Cancel();

			var loadUrlRequest = loadUrlRequests.FirstOrDefault(r => !r.IsCompleted && r.Url.Equals(url, StringComparison.OrdinalIgnoreCase));

			if (loadUrlRequest != null)
				loadUrlRequest.IsCompleted = true;
		}

		/// <summary>
		/// Polls once per timeout plus one second. Example: with a 30 second timeout, it checks
		/// every 31 seconds and prompts when any incomplete request started more than 30 seconds
		/// ago, so the prompt can reappear on each cycle while that request stays incomplete.
		/// Cancellation ends the loop through Task.Delay.
		/// </summary>
		private async Task MonitorUrlLoadingRequests(CancellationToken token)
		{
			while (!token.IsCancellationRequested)
			{
				await Task.Delay(urlLoadingTimeout.Add(TimeSpan.FromSeconds(1)), token);

				if (loadUrlRequests.Any(r => DateTime.Now.Subtract(r.StartTime) > urlLoadingTimeout && !r.IsCompleted))
				{
					DisplayConfirmation("Unresponsive Page", "All or part of this page is not responding, would you like to stop loading this page?",
						UrlLoadRequestTimeoutCallback, okText: "OK", cancelText: "CANCEL");
				}
			}
		}

		/// <summary>
		/// Choosing OK leaves the page with the same return value the back button uses; cancel
		/// keeps loading.
		/// </summary>
		private async void UrlLoadRequestTimeoutCallback(bool stop)
		{
			if (stop)
				await NavigationService.PopPage(backButtonReturnValue, animate: true);
		}

		/// <summary>
		/// Uses the same polling pattern as the URL monitor, but only hides the indicator for loads
		/// that run past the timeout, so a long load does not keep the spinner up.
		/// </summary>
		private async Task MonitorIndicatorLoadingRequests(CancellationToken token)
		{
			while (!token.IsCancellationRequested)
			{
				await Task.Delay(indicatorLoadingTimeout.Add(TimeSpan.FromSeconds(1)), token);

				if (loadUrlRequests.Any(r => DateTime.Now.Subtract(r.StartTime) > indicatorLoadingTimeout && !r.IsCompleted))
					IsLoadingData = false;
			}
		}
		#endregion
	}
}
