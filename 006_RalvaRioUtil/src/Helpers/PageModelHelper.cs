using FreshMvvm;
using Xamarin.Forms;

namespace RalvaRio.Util.Helpers
{
    /// <summary>
    /// Builds a page model's page (XPageModel gives XPage) with the data its Init gets, and says
    /// whether the page shows the navigation bar (it does not unless asked).
    /// </summary>
    public static class PageModelHelper
    {
        public static Page ResolvePageModel<TPageModel>() where TPageModel : FreshBasePageModel
            => ResolvePageModel<TPageModel>(null, false);

        public static Page ResolvePageModel<TPageModel>(this object initData, bool showNavBar = false) where TPageModel : FreshBasePageModel
        {
            var page = FreshPageModelResolver.ResolvePageModel<TPageModel>(initData);
            NavigationPage.SetHasNavigationBar(page, showNavBar);
            return page;
        }

        public static Page ResolvePageModel<TPageModel, TInitData>(this TInitData initData, bool showNavBar = false) where TPageModel : FreshBasePageModel
            => ResolvePageModel<TPageModel>((object)initData, showNavBar);
    }
}
