// Stand-in for Mono.Android's Android.Webkit as the platform code (002) calls it: the web view, its clients,
// settings and callbacks, and the MIME type map. Android's browser engine stands here as AngleSharp with its
// JavaScript (AngleSharp.Js, on Jint): a web view tells its client the page started, fetches an address on this
// machine with the device's cookies (a redirect that it answers is a navigation that the client may take over,
// ShouldOverrideUrlLoading, as Android's web view follows it), parses the page, runs its scripts and tells its client
// the page finished; an HTML string is parsed and run the same way. A navigation that the page starts (a link or a
// button that a finger taps, a form that a script submits) is loaded the same way, and a script evaluated in the page
// answers its value as JSON.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using AngleSharp;
using AngleSharp.Browser;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Io;
using AngleSharp.Scripting;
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
		readonly IBrowsingContext browser;

		public WebView(Context context) : base(context)
		{
			browser = BrowsingContext.New(Configuration.Default.WithJs().With(new NamedForms()).With(new Navigator(this)));
		}

		public WebSettings Settings { get; } = new WebSettings();
		public string Url { get; private set; }
		public WebChromeClient ChromeClient { get; private set; }
		public int InitialScale { get; private set; }

		public void SetWebViewClient(WebViewClient client) { this.client = client; }
		public void SetWebChromeClient(WebChromeClient client) { ChromeClient = client; }
		public void SetInitialScale(int scaleInPercent) { InitialScale = scaleInPercent; }
		public void ClearCache(bool includeDiskFiles) { }

		// The device's cookies, which every web view shares, as Android's CookieManager holds them.
		static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });

		public void LoadUrl(string url) { Load(url, new HttpRequestMessage(System.Net.Http.HttpMethod.Get, url)); }

		void Load(string url, HttpRequestMessage request)
		{
			Url = url;
			Document = null;
			client?.OnPageStarted(this, url, null);
			if (!System.Uri.TryCreate(url, UriKind.Absolute, out var address) || !address.IsLoopback || !address.Scheme.StartsWith("http"))
			{
				client?.OnPageFinished(this, url);
				return;
			}
			var mainThread = SynchronizationContext.Current;
			http.SendAsync(request).ContinueWith(task =>
			{
				var location = task.IsCompletedSuccessfully && (int)task.Result.StatusCode / 100 == 3 ? task.Result.Headers.Location : null;
				var page = task.IsCompletedSuccessfully && task.Result.IsSuccessStatusCode && task.Result.Content.Headers.ContentType?.MediaType == "text/html" ? task.Result.Content.ReadAsStringAsync().Result : null;
				OnMainThread(mainThread, () =>
				{
					if (location == null)
						Show(url, page);
					else if (client?.ShouldOverrideUrlLoading(this, new ResourceRequest(new System.Uri(address, location).ToString())) != true)
						LoadUrl(new System.Uri(address, location).ToString());
				});
			});
		}

		static void OnMainThread(SynchronizationContext mainThread, Action action)
		{
			if (mainThread == null)
				action();
			else
				mainThread.Post(state => action(), null);
		}

		// The page is parsed and its scripts run; then the client is told it finished.
		async void Show(string url, string page)
		{
			if (page != null)
			{
				var document = await browser.OpenAsync(response => response.Content(page).Address(url));
				if (url == Url)
					Document = document;
			}
			client?.OnPageFinished(this, url);
		}

		// The page that the view shows, as parsed (none for an address that is not fetched).
		public IDocument Document { get; private set; }

		// A navigation that the page starts, once the page's own work is done: as Android's web view does, the client may
		// take a GET over (ShouldOverrideUrlLoading; a form's POST is not offered to it), else the view loads it.
		void Navigate(DocumentRequest request)
		{
			var url = request.Target.Href;
			var message = new HttpRequestMessage(new System.Net.Http.HttpMethod(request.Method.ToString().ToUpperInvariant()), url);
			if (request.Method == AngleSharp.Io.HttpMethod.Post)
				message.Content = new StreamContent(request.Body) { Headers = { { "Content-Type", request.MimeType } } };
			OnMainThread(SynchronizationContext.Current, () =>
			{
				if (request.Method == AngleSharp.Io.HttpMethod.Post || client?.ShouldOverrideUrlLoading(this, new ResourceRequest(url)) != true)
					Load(url, message);
			});
		}

		// A finger taps the link or button of the shown page whose text is TEXT, as Android's web view handles a tap on it
		// (a link or a form's button navigates, a button runs its script). False for no such link or button.
		public bool Tap(string text)
		{
			var target = Document?.QuerySelectorAll("a[href], button, input[type=submit], input[type=button]").OfType<IHtmlElement>()
				.FirstOrDefault(element => string.Equals((element as IHtmlInputElement)?.Value ?? element.TextContent.Trim(), text, StringComparison.OrdinalIgnoreCase));
			target?.DoClick();
			return target != null;
		}

		// The keyboard types TEXT into the shown page's field named NAME (a list's choice by its text or value). False for no such field.
		public bool Type(string name, string text)
		{
			switch (Document?.QuerySelectorAll("input, select, textarea").FirstOrDefault(field => field.GetAttribute("name") == name))
			{
				case IHtmlSelectElement list:
					var choice = list.Options.FirstOrDefault(option => string.Equals(option.Text.Trim(), text, StringComparison.OrdinalIgnoreCase) || option.Value == text);
					if (choice != null)
						list.Value = choice.Value;
					return choice != null;
				case IHtmlInputElement input:
					input.Value = text;
					return true;
				case IHtmlTextAreaElement area:
					area.Value = text;
					return true;
				default:
					return false;
			}
		}

		sealed class ResourceRequest : Java.Lang.Object, IWebResourceRequest
		{
			public ResourceRequest(string url) { Url = Android.Net.Uri.Parse(url); }
			public Android.Net.Uri Url { get; }
		}

		// The page's navigations come to the view.
		sealed class Navigator : INavigationHandler
		{
			readonly WebView view;
			public Navigator(WebView view) { this.view = view; }
			public bool SupportsProtocol(string protocol) => protocol.StartsWith("http");
			public Task<IDocument> NavigateAsync(DocumentRequest request, CancellationToken cancel)
			{
				view.Navigate(request);
				return Task.FromResult<IDocument>(null);
			}
		}

		// As a browser does, a script finds the page's forms by their names as the document's properties (document.NAME).
		sealed class NamedForms : IScriptingService
		{
			static readonly IScriptingService javaScript = new JsScriptingService();
			public bool SupportsType(string mimeType) => javaScript.SupportsType(mimeType);
			public Task EvaluateScriptAsync(IResponse response, ScriptOptions options, CancellationToken cancel)
			{
				var scripts = options.Document.Context.GetService<JsScriptingService>();
				scripts.GetOrCreateJint(options.Document).Execute("for (var form of document.forms) if (form.name && !(form.name in document)) document[form.name] = form;");
				return scripts.EvaluateScriptAsync(response, options, cancel);
			}
		}

		public string Data { get; private set; }
		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			Url = baseUrl;
			Data = data;
			Show(baseUrl, data);
		}
		public Android.Print.PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName) => new Android.Print.PrintDocumentAdapter(documentName, Data);

		// The script runs in the shown page, and the callback gets its value as JSON ("null" for none or an error), as Android's does.
		public void EvaluateJavascript(string script, IValueCallback resultCallback)
		{
			var engine = Document == null ? null : browser.GetService<JsScriptingService>().GetOrCreateJint(Document);
			string json = null;
			try
			{
				json = engine == null ? null : (new Jint.Native.Json.JsonSerializer(engine).Serialize(engine.Evaluate(script)) as Jint.Native.JsString)?.ToString();
			}
			catch (Jint.Runtime.JavaScriptException) { }
			resultCallback?.OnReceiveValue(new Java.Lang.String(json ?? "null"));
		}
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
