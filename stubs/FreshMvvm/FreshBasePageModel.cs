// Stand-in for FreshMvvm's FreshBasePageModel and its core methods: the page model behind a page,
// told of its page's appearing and disappearing, with alerts shown through that page.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    public interface IPageModelCoreMethods
    {
        Task DisplayAlert(string title, string message, string cancel);
        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);
        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);
        Task PushPageModel<T>(object data = null, bool modal = false, bool animate = true) where T : FreshBasePageModel;
        Task PopPageModel(object data, bool modal = false, bool animate = true);
    }

    public class PageModelCoreMethods : IPageModelCoreMethods
    {
        readonly Page currentPage;
        readonly FreshBasePageModel currentPageModel;

        public PageModelCoreMethods(Page currentPage, FreshBasePageModel pageModel)
        {
            this.currentPage = currentPage;
            currentPageModel = pageModel;
        }

        public Task DisplayAlert(string title, string message, string cancel)
            => currentPage.DisplayAlert(title, message, cancel);

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
            => currentPage.DisplayAlert(title, message, accept, cancel);

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
            => currentPage.DisplayActionSheet(title, cancel, destruction, buttons);

        /// <summary>
        /// The pushed page goes straight onto the current page's Navigation in this stub. FreshMvvm
        /// itself hands it to the navigation service registered in its container.
        /// </summary>
        public async Task PushPageModel<T>(object data = null, bool modal = false, bool animate = true) where T : FreshBasePageModel
        {
            var page = FreshPageModelResolver.ResolvePageModel<T>(data);
            ((FreshBasePageModel)page.BindingContext).PreviousPageModel = currentPageModel;
            if (modal)
                await currentPage.Navigation.PushModalAsync(page, animate);
            else
                await currentPage.Navigation.PushAsync(page, animate);
        }

        /// <summary>The page below gets the data through ReverseInit.</summary>
        public async Task PopPageModel(object data, bool modal = false, bool animate = true)
        {
            if (modal)
                await currentPage.Navigation.PopModalAsync(animate);
            else
                await currentPage.Navigation.PopAsync(animate);
            currentPageModel.PreviousPageModel?.ReverseInit(data);
        }
    }

    public abstract class FreshBasePageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Page CurrentPage { get; set; }
        public FreshBasePageModel PreviousPageModel { get; set; }
        public IPageModelCoreMethods CoreMethods { get; set; }

        /// <summary>Called with the data the page was resolved with.</summary>
        public virtual void Init(object initData) { }

        /// <summary>Called with the data a page above returns when it is popped.</summary>
        public virtual void ReverseInit(object returnedData) { }

        protected virtual void ViewIsAppearing(object sender, EventArgs e) { }

        protected virtual void ViewIsDisappearing(object sender, EventArgs e) { }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        internal void WireEvents(Page page)
        {
            page.Appearing += (sender, e) => ViewIsAppearing(sender, e);
            page.Disappearing += (sender, e) => ViewIsDisappearing(sender, e);
        }
    }
}
