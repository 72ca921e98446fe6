// Stand-in for the Platform of Xamarin.Forms.Platform.Android: it shows the app's main page and the modal pages
// pushed over it. Each page it shows is made platform-enabled (so its alerts are sent) and gets Appearing and
// Disappearing as it comes to the top and leaves it; pushing a page outside a NavigationPage is refused, as on
// Android. The pages on the screen and their views get the renderers that [assembly: ExportRenderer] registers for
// them: created with the activity, handed their element (OnElementChanged), laid out at the element's size (a
// page at the screen's), and disposed when the element leaves the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public sealed class Platform : INavigation
	{
		public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

		static readonly Dictionary<VisualElement, IVisualElementRenderer> rendered = new Dictionary<VisualElement, IVisualElementRenderer>();

		public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable.GetValue(RendererProperty);
		public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) { bindable.SetValue(RendererProperty, value); }

		// The renderer registered for the element's type (or the nearest base type), with the element handed to it.
		public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, global::Android.Content.Context context)
		{
			var rendererType = Registrar.Registered.GetHandlerTypeForObject(element);
			if (rendererType == null)
				return null;
			// A renderer without a constructor that takes the context is made with none, as Forms' registrar does.
			var renderer = (IVisualElementRenderer)(rendererType.GetConstructor(new[] { typeof(global::Android.Content.Context) }) != null
				? Activator.CreateInstance(rendererType, context) : Activator.CreateInstance(rendererType));
			renderer.SetElement(element);
			return renderer;
		}

		// Renders what the screen now shows: the given pages and their views. Returns whether a renderer came or went.
		public static bool Render(IEnumerable<Page> pagesOnScreen, global::Android.Content.Context context)
		{
			var shown = new List<VisualElement>();
			foreach (var page in pagesOnScreen)
				AddRendered(page, shown);
			var changed = false;
			foreach (var element in rendered.Keys.Except(shown).ToList())
			{
				var renderer = rendered[element];
				rendered.Remove(element);
				SetRenderer(element, null);
				renderer.Dispose();
				changed = true;
			}
			var metrics = context.Resources.DisplayMetrics;
			foreach (var element in shown)
			{
				if (!rendered.TryGetValue(element, out var renderer))
				{
					if (element is Page page && page.Bounds.Width <= 0)
						page.Layout(new Rectangle(0, 0, metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density));
					renderer = CreateRendererWithContext(element, context);
					if (renderer == null)
						continue;
					rendered[element] = renderer;
					SetRenderer(element, renderer);
					changed = true;
				}
				renderer.View.Layout(0, 0, (int)context.ToPixels(element.Width), (int)context.ToPixels(element.Height));
			}
			return changed;
		}

		// A page and its views, down to the pages that it holds (which are on the screen or not by themselves); a
		// list's rows are its cells' views.
		static void AddRendered(Element element, List<VisualElement> shown)
		{
			if (element is VisualElement visual)
				shown.Add(visual);
			var children = ((IElementController)element).LogicalChildren.AsEnumerable();
			if (element is ListView listView)
				children = children.Concat(((ITemplatedItemsView<Cell>)listView).TemplatedItems.OfType<ViewCell>().Select(cell => cell.View).Where(view => view != null));
			foreach (var child in children.ToList())
				if (!(child is Page))
					AddRendered(child, shown);
		}

		readonly List<Page> modalStack = new List<Page>();
		Page root;

		public Platform(Application application)
		{
			application.NavigationProxy.Inner = this;
			application.DescendantAdded += (sender, e) => Enable(e.Element);
			application.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == nameof(Application.MainPage))
					SetPage(application.MainPage);
			};
			SetPage(application.MainPage);
		}

		Page Top => modalStack.LastOrDefault() ?? root;

		public IReadOnlyList<Page> ModalStack => modalStack;
		public IReadOnlyList<Page> NavigationStack => new List<Page>();

		void SetPage(Page page)
		{
			if (page == root)
				return;
			Top?.SendDisappearing();
			modalStack.Clear();
			root = page;
			if (page == null)
				return;
			Enable(page);
			page.SendAppearing();
		}

		static void Enable(Element element)
		{
			if (element is VisualElement visualElement)
				visualElement.IsPlatformEnabled = true;
			foreach (var child in ((IElementController)element).LogicalChildren.ToList())
				Enable(child);
		}

		public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

		public Task PushModalAsync(Page modal, bool animated)
		{
			var previous = Top;
			modalStack.Add(modal);
			Enable(modal);
			previous?.SendDisappearing();
			modal.SendAppearing();
			return Task.CompletedTask;
		}

		public Task<Page> PopModalAsync() => PopModalAsync(true);

		public Task<Page> PopModalAsync(bool animated)
		{
			var modal = modalStack.LastOrDefault() ?? throw new InvalidOperationException("PopModalAsync failed because modal stack is currently empty.");
			modalStack.RemoveAt(modalStack.Count - 1);
			modal.SendDisappearing();
			Top?.SendAppearing();
			return Task.FromResult(modal);
		}

		static InvalidOperationException NotGlobal(string method) => new InvalidOperationException(method + " is not supported globally on Android, please use a NavigationPage.");

		public void InsertPageBefore(Page page, Page before) => throw NotGlobal(nameof(InsertPageBefore));
		public Task<Page> PopAsync() => throw NotGlobal(nameof(PopAsync));
		public Task<Page> PopAsync(bool animated) => throw NotGlobal(nameof(PopAsync));
		public Task PopToRootAsync() => throw NotGlobal(nameof(PopToRootAsync));
		public Task PopToRootAsync(bool animated) => throw NotGlobal(nameof(PopToRootAsync));
		public Task PushAsync(Page page) => throw NotGlobal(nameof(PushAsync));
		public Task PushAsync(Page page, bool animated) => throw NotGlobal(nameof(PushAsync));
		public void RemovePage(Page page) => throw NotGlobal(nameof(RemovePage));
	}
}
