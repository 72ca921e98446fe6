// Stand-in for Rg.Plugins.Popup: popup pages shown over the app's pages, kept on their own stack,
// with Appearing and Disappearing sent as they are pushed and popped; Android's back button closes
// the popup on top when the activity hands it on (Popup.SendBackPressed).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>Takes the Android activity; there is nothing to set up here.</summary>
        public static void Init(object context) { }

        /// <summary>
        /// Android's back button: with a popup open, the popup on top is asked (its
        /// OnBackButtonPressed) and, unless it keeps itself open, popped; true then. Without one,
        /// backPressedHandler runs and false is returned.
        /// </summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var popupStack = Services.PopupNavigation.Instance.PopupStack;
            if (popupStack.Count > 0)
            {
                if (!popupStack[popupStack.Count - 1].SendBackButtonPressed())
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => await Services.PopupNavigation.Instance.PopAsync());
                return true;
            }
            backPressedHandler?.Invoke();
            return false;
        }
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : Xamarin.Forms.ContentPage
    {
    }
}

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    using Rg.Plugins.Popup.Contracts;

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();
    }

    public class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> popupStack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => popupStack;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (popupStack.Contains(page))
                throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
            popupStack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (popupStack.Count == 0)
                throw new IndexOutOfRangeException("No Page in PopupStack");
            return RemovePageAsync(popupStack[popupStack.Count - 1], animate);
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (!popupStack.Remove(page))
                throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            page.SendDisappearing();
            return Task.CompletedTask;
        }
    }
}
