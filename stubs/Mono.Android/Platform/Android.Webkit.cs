// Stand-in for Mono.Android's Android.Webkit as the platform code (002) calls it: the web view, its clients,
// settings and callbacks, and the MIME type map. No browser engine exists here: a web view keeps the address it
// is given and tells its client the page started and finished; an address on this machine is fetched, and a
// redirect that it answers is a navigation that the client may take over (ShouldOverrideUrlLoading), as Android's
// web view follows it; a script gives back what Android gives for a page without it ("null"). A finger's tap on a
// link of the fetched page is a navigation that the client may take over too (TapLink).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue(Java.Lang.Object value);
	}

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
	}

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool DisplayZoomControls { get; set; } = true;
		public bool AllowContentAccess { get; set; } = true;
		public bool AllowFileAccess { get; set; }
		public bool AllowFileAccessFromFileURLs { get; set; }
		public bool AllowUniversalAccessFromFileURLs { get; set; }
		public bool SupportZoom { get; private set; } = true;
		public void SetSupportZoom(bool support) { SupportZoom = support; }
	}

	public class WebView : ViewGroup
	{
		WebViewClient client;

		public WebView(Context context) : base(context) { }

		public WebSettings Settings { get; } = new WebSettings();
		public string Url { get; private set; }
		public WebChromeClient ChromeClient { get; private set; }
		public int InitialScale { get; private set; }

		public void SetWebViewClient(WebViewClient client) { this.client = client; }
		public void SetWebChromeClient(WebChromeClient client) { ChromeClient = client; }
		public void SetInitialScale(int scaleInPercent) { InitialScale = scaleInPercent; }
		public void ClearCache(bool includeDiskFiles) { }

		static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

		public void LoadUrl(string url)
		{
			Url = url;
			Page = null;
			client?.OnPageStarted(this, url, null);
			if (!System.Uri.TryCreate(url, UriKind.Absolute, out var address) || !address.IsLoopback || !address.Scheme.StartsWith("http"))
			{
				client?.OnPageFinished(this, url);
				return;
			}
			var mainThread = SynchronizationContext.Current;
			http.GetAsync(address).ContinueWith(task =>
			{
				var location = task.IsCompletedSuccessfully && (int)task.Result.StatusCode / 100 == 3 ? task.Result.Headers.Location : null;
				var page = task.IsCompletedSuccessfully && task.Result.IsSuccessStatusCode ? task.Result.Content.ReadAsStringAsync().Result : null;
				void Loaded()
				{
					if (location == null)
					{
						if (url == Url)
							Page = page;
						client?.OnPageFinished(this, url);
					}
					else if (client?.ShouldOverrideUrlLoading(this, new ResourceRequest(new System.Uri(address, location).ToString())) != true)
						LoadUrl(new System.Uri(address, location).ToString());
				}
				if (mainThread == null)
					Loaded();
				else
					mainThread.Post(state => Loaded(), null);
			});
		}

		// The page that the view shows, as fetched (none for an address that is not fetched).
		public string Page { get; private set; }

		// A finger taps the link of the shown page whose text is TEXT: as Android's web view does for a link, the client may
		// take the navigation to its address over (ShouldOverrideUrlLoading), else the view loads it. False for no such link.
		public bool TapLink(string text)
		{
			foreach (Match link in Regex.Matches(Page ?? "", "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				var shown = WebUtility.HtmlDecode(Regex.Replace(link.Groups[2].Value, "<[^>]*>", "")).Trim();
				if (!string.Equals(shown, text, StringComparison.OrdinalIgnoreCase))
					continue;
				var address = new System.Uri(new System.Uri(Url), WebUtility.HtmlDecode(link.Groups[1].Value)).ToString();
				if (client?.ShouldOverrideUrlLoading(this, new ResourceRequest(address)) != true)
					LoadUrl(address);
				return true;
			}
			return false;
		}

		sealed class ResourceRequest : Java.Lang.Object, IWebResourceRequest
		{
			public ResourceRequest(string url) { Url = Android.Net.Uri.Parse(url); }
			public Android.Net.Uri Url { get; }
		}

		public string Data { get; private set; }
		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Data = data; client?.OnPageFinished(this, baseUrl); }
		public Android.Print.PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName) => new Android.Print.PrintDocumentAdapter(documentName, Data);

		// No script engine runs the script: the callback gets what Android gives for a page without it, the JSON "null".
		public void EvaluateJavascript(string script, IValueCallback resultCallback) { resultCallback?.OnReceiveValue(new Java.Lang.String("null")); }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished(WebView view, string url) { }
		public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;
		public virtual void OnShowCustomView(View view, ICustomViewCallback callback) { }
		public virtual void OnHideCustomView() { }

		public interface ICustomViewCallback : IJavaObject
		{
			void OnCustomViewHidden();
		}

		public abstract class FileChooserParams : Java.Lang.Object
		{
			// The chosen files' addresses from a chooser's result: none when it was cancelled.
			public static Android.Net.Uri[] ParseResult(int resultCode, Intent data)
			{
				if (resultCode != (int)Android.App.Result.Ok || data?.Data == null)
					return null;
				return new[] { data.Data };
			}
		}
	}

	public class MimeTypeMap : Java.Lang.Object
	{
		static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			["pdf"] = "application/pdf", ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["png"] = "image/png", ["gif"] = "image/gif",
			["mp4"] = "video/mp4", ["mov"] = "video/quicktime", ["txt"] = "text/plain", ["html"] = "text/html", ["aac"] = "audio/aac",
			["doc"] = "application/msword", ["docx"] = "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
		};

		MimeTypeMap() { }
		public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

		public string GetMimeTypeFromExtension(string extension) => extension != null && types.TryGetValue(extension, out var type) ? type : null;
		public string GetExtensionFromMimeType(string mimeType)
		{
			foreach (var pair in types)
				if (string.Equals(pair.Value, mimeType, StringComparison.OrdinalIgnoreCase))
					return pair.Key;
			return null;
		}
	}
}
