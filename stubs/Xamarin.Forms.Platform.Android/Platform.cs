// Stand-in for the Platform of Xamarin.Forms.Platform.Android: it shows the app's main page and the modal pages
// pushed over it. Each page it shows is made platform-enabled (so its alerts are sent) and gets Appearing and
// Disappearing as it comes to the top and leaves it; pushing a page outside a NavigationPage is refused, as on
// Android.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	sealed class Platform : INavigation
	{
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
