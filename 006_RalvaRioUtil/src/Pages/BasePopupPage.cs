using System;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace RalvaRio.Util.Pages
{
    /// <summary>A popup of the app, shown over the pages through the navigation service.</summary>
    public class BasePopupPage : PopupPage
    {
        public FreshBasePageModel GetModel() => BindingContext as FreshBasePageModel;

        /// <summary>Closes the popup on top, this one.</summary>
        public Task Close() => ServiceHelper.NavigationService.PopPopupPage();

        public void Dispose() => Dispose(0);

        /// <summary>
        /// After the delay (ms), disposes the page model and lets the popup go of it, then calls
        /// onDisposed.
        /// </summary>
        public async void Dispose(int delay, Action onDisposed = null)
        {
            if (delay > 0)
                await Task.Delay(delay);
            (BindingContext as BasePageModel)?.Dispose();
            BindingContext = null;
            onDisposed?.Invoke();
        }
    }

    public static class PageExtensions
    {
        /// <summary>The page model a page is bound to, if it has one.</summary>
        public static FreshBasePageModel GetModel(this Page page) => page?.BindingContext as FreshBasePageModel;
    }
}
