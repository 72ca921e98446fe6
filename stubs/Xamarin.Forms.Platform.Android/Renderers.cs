// Stand-in for the renderer bases of Xamarin.Forms.Platform.Android (and its AppCompat namespace) that the
// platform code derives from, with ExportRendererAttribute and the colour and pixel conversions. A renderer
// holds its Forms element and, for a view, its native control, and passes on the element's changes; no screen
// exists here to draw them on.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Xamarin.Forms.Internals;
using AWidget = global::Android.Widget;
using AView = global::Android.Views.View;
using AColor = global::Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.WebView), typeof(Xamarin.Forms.Platform.Android.WebViewRenderer))]

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
		public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public static class ColorExtensions
	{
		public static AColor ToAndroid(this Color self) => new AColor((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
	}

	public static class ContextExtensions
	{
		static float Density(Context context) => (context?.Resources ?? global::Android.Content.Res.Resources.System).DisplayMetrics.Density;

		public static float ToPixels(this Context self, double dp) => (float)Math.Ceiling(dp * Density(self));
		public static double FromPixels(this Context self, double pixels) => pixels / Density(self);
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
	{
		public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
	}

	// What the platform knows of a renderer: it hands it its element and disposes it when the element leaves the screen.
	public interface IVisualElementRenderer : IRegisterable, IDisposable
	{
		VisualElement Element { get; }
		AView View { get; }
		void SetElement(VisualElement element);
	}

	public abstract class FormsViewGroup : ViewGroup
	{
		protected FormsViewGroup(Context context) : base(context) { }
	}

	public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		protected VisualElementRenderer(Context context) : base(context) { }

		public TElement Element { get; private set; }
		public ViewGroup ViewGroup => this;

		VisualElement IVisualElementRenderer.Element => Element;
		AView IVisualElementRenderer.View => this;
		void IVisualElementRenderer.SetElement(VisualElement element) { SetElement((TElement)element); }

		public void SetElement(TElement element)
		{
			var oldElement = Element;
			if (oldElement != null)
				oldElement.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			if (element != null)
				element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
		}

		/// <summary>
		/// Empty in this stub, so overriding renderers get no base work here; Forms' renderer also
		/// raises its ElementChanged event to listeners, an event this stub does not declare.
		/// </summary>
		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
		/// <summary>
		/// Empty in this stub; Forms' renderer updates the native view for changes such as
		/// background colour and input transparency, then raises ElementPropertyChanged.
		/// </summary>
		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

		protected override void Dispose(bool disposing)
		{
			if (disposing && Element != null)
				Element.PropertyChanged -= OnElementPropertyChanged;
			base.Dispose(disposing);
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		protected ViewRenderer(Context context) : base(context) { }

		public TNativeView Control { get; private set; }

		protected virtual TNativeView CreateNativeControl() => default;

		protected void SetNativeControl(TNativeView control)
		{
			if (Control != null)
				RemoveView(Control);
			Control = control;
			if (control != null)
				AddView(control);
		}

		// A new element gets its native control, as Forms' renderers make it.
		protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null && Control == null)
				SetNativeControl(CreateNativeControl());
		}
	}

	public class ViewRenderer : ViewRenderer<View, AView>
	{
		public ViewRenderer(Context context) : base(context) { }
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer(Context context) : base(context) { }
	}

	public class LabelRenderer : ViewRenderer<Label, AWidget.TextView>
	{
		public LabelRenderer(Context context) : base(context) { }
		protected override AWidget.TextView CreateNativeControl() => new AWidget.TextView(Context);
	}

	public class ButtonRenderer : ViewRenderer<Button, AWidget.Button>
	{
		public ButtonRenderer(Context context) : base(context) { }
		protected override AWidget.Button CreateNativeControl() => new AWidget.Button(Context);
	}

	public class ImageRenderer : ViewRenderer<Image, AWidget.ImageView>
	{
		public ImageRenderer(Context context) : base(context) { }
		protected override AWidget.ImageView CreateNativeControl() => new AWidget.ImageView(Context);
	}

	public class EditorRenderer : ViewRenderer<Editor, AWidget.EditText>
	{
		public EditorRenderer(Context context) : base(context) { }
		protected override AWidget.EditText CreateNativeControl() => new AWidget.EditText(Context);
	}

	public class EntryRenderer : ViewRenderer<Entry, AWidget.EditText>
	{
		public EntryRenderer(Context context) : base(context) { }
		protected override AWidget.EditText CreateNativeControl() => new AWidget.EditText(Context);
	}

	public class DatePickerRenderer : ViewRenderer<DatePicker, AWidget.EditText>
	{
		public DatePickerRenderer(Context context) : base(context) { }
		protected override AWidget.EditText CreateNativeControl() => new AWidget.EditText(Context);
	}

	public class PickerRenderer : ViewRenderer<Picker, AWidget.EditText>
	{
		public PickerRenderer(Context context) : base(context) { }
		protected override AWidget.EditText CreateNativeControl() => new AWidget.EditText(Context);
	}

	public class SwitchRenderer : ViewRenderer<Switch, AWidget.Switch>
	{
		public SwitchRenderer(Context context) : base(context) { }
		protected override AWidget.Switch CreateNativeControl() => new AWidget.Switch(Context);
	}

	// As Forms' web view renderer: the element's source is loaded, again when it changes; each navigation is told to
	// the element first (Navigating, which may cancel it), and its end after (Navigated).
	public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>, IWebViewDelegate
	{
		FormsWebViewClient client;

		public WebViewRenderer(Context context) : base(context) { }
		protected override global::Android.Webkit.WebView CreateNativeControl() => new global::Android.Webkit.WebView(Context);

		protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement == null)
				return;
			client = new FormsWebViewClient(this);
			Control.SetWebViewClient(client);
			e.NewElement.Source?.Load(this);
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == WebView.SourceProperty.PropertyName)
				Element.Source?.Load(this);
		}

		public void LoadHtml(string html, string baseUrl) { Control.LoadDataWithBaseURL(baseUrl ?? "file:///android_asset/", html, "text/html", "UTF-8", null); }

		public void LoadUrl(string url)
		{
			if (client != null && client.Navigating(url))
				return;
			Control.LoadUrl(url);
		}

		sealed class FormsWebViewClient : global::Android.Webkit.WebViewClient
		{
			readonly WebViewRenderer renderer;
			string announced;
			/// <summary>
			/// Only Success or Cancel here, as this client has no OnReceivedError; Forms' client
			/// reports a failed load as Failure.
			/// </summary>
			WebNavigationResult result = WebNavigationResult.Success;

			public FormsWebViewClient(WebViewRenderer renderer) { this.renderer = renderer; }

			// Tells the element of a navigation; true when it cancels it.
			public bool Navigating(string url)
			{
				var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
				((IWebViewController)renderer.Element)?.SendNavigating(args);
				announced = args.Cancel ? null : url;
				return args.Cancel;
			}

			public override void OnPageStarted(global::Android.Webkit.WebView view, string url, global::Android.Graphics.Bitmap favicon)
			{
				result = url != announced && Navigating(url) ? WebNavigationResult.Cancel : WebNavigationResult.Success;
				announced = null;
			}

			public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, global::Android.Webkit.IWebResourceRequest request) => Navigating(request.Url.ToString());

			/// <summary>
			/// Sends Navigated for every finished page, including the asset base url used for
			/// loaded HTML; Forms' client skips that url, writes the finished url back into the
			/// element's Source and updates CanGoBack and CanGoForward.
			/// </summary>
			public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
			{
				((IWebViewController)renderer.Element)?.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, result));
			}
		}
	}

	public class FrameRenderer : VisualElementRenderer<Frame>
	{
		public FrameRenderer(Context context) : base(context) { }
	}

	public class ScrollViewRenderer : FormsViewGroup, IVisualElementRenderer
	{
		public ScrollViewRenderer(Context context) : base(context) { }

		public VisualElement Element { get; private set; }
		AView IVisualElementRenderer.View => this;

		/// <summary>
		/// Only stores the element and calls OnElementChanged; unlike Forms' scroll view renderer,
		/// it neither follows the element's property changes nor makes a renderer for its content.
		/// </summary>
		public void SetElement(VisualElement element)
		{
			var oldElement = Element;
			Element = element;
			OnElementChanged(new VisualElementChangedEventArgs(oldElement, element));
		}

		protected virtual void OnElementChanged(VisualElementChangedEventArgs e) { }
	}

	public class CollectionViewRenderer : VisualElementRenderer<ItemsView>
	{
		public CollectionViewRenderer(Context context) : base(context) { View = new global::AndroidX.RecyclerView.Widget.RecyclerView(context); }

		// The native list that shows the items (Forms' renderer is itself the RecyclerView).
		public AView View { get; }

		protected virtual void UpdateItemSpacing() { }
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	public class PickerRenderer : ViewRenderer<Picker, AWidget.EditText>
	{
		public PickerRenderer(Context context) : base(context) { }
		protected override AWidget.EditText CreateNativeControl() => new AWidget.EditText(Context);
	}

	// A popped page leaves the screen while the pop runs (its fragment is removed), so it disappears before the
	// popping code goes on.
	public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
	{
		public NavigationPageRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
		{
			base.OnElementChanged(e);
			if (e.OldElement != null)
			{
				e.OldElement.Popped -= OnPopped;
				e.OldElement.PoppedToRoot -= OnPoppedToRoot;
			}
			if (e.NewElement != null)
			{
				e.NewElement.Popped += OnPopped;
				e.NewElement.PoppedToRoot += OnPoppedToRoot;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Element != null)
			{
				Element.Popped -= OnPopped;
				Element.PoppedToRoot -= OnPoppedToRoot;
			}
			base.Dispose(disposing);
		}

		static void OnPopped(object sender, NavigationEventArgs e) { ((IPageController)e.Page).SendDisappearing(); }

		static void OnPoppedToRoot(object sender, NavigationEventArgs e)
		{
			foreach (var page in ((PoppedToRootEventArgs)e).PoppedPages)
				((IPageController)page).SendDisappearing();
		}
	}

	public class MasterDetailPageRenderer : VisualElementRenderer<MasterDetailPage>
	{
		public MasterDetailPageRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<MasterDetailPage> e)
		{
			base.OnElementChanged(e);
			OnElementChanged(e.OldElement, e.NewElement);
		}

		protected virtual void OnElementChanged(VisualElement oldElement, VisualElement newElement) { }
	}
}
