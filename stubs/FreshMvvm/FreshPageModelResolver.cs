// Stand-in for FreshMvvm's FreshPageModelResolver: builds a page model and its page (XPageModel
// gives XPage, looked up in the page model's assembly), binds them and calls Init with the data.
using System;
using System.Linq;
using Xamarin.Forms;

namespace FreshMvvm
{
    public static class FreshPageModelResolver
    {
        public static Page ResolvePageModel<T>() where T : FreshBasePageModel
            => ResolvePageModel<T>(null);

        public static Page ResolvePageModel<T>(object initData) where T : FreshBasePageModel
            => ResolvePageModel(typeof(T), initData);

        public static Page ResolvePageModel(Type type, object data)
            => ResolvePageModel(data, (FreshBasePageModel)FreshIOC.Container.Resolve(type));

        public static Page ResolvePageModel(object data, FreshBasePageModel pageModel)
        {
            var pageType = GetPageType(pageModel.GetType());
            var page = (Page)FreshIOC.Container.Resolve(pageType);
            pageModel.WireEvents(page);
            pageModel.CurrentPage = page;
            pageModel.CoreMethods = new PageModelCoreMethods(page, pageModel);
            pageModel.Init(data);
            page.BindingContext = pageModel;
            return page;
        }

        /// <summary>
        /// The page of the same full name wins; else the one page of that simple name anywhere in
        /// the page model's assembly.
        /// </summary>
        public static Type GetPageType(Type pageModelType)
        {
            var fullName = pageModelType.FullName.Replace("PageModel", "Page");
            var name = pageModelType.Name.Replace("PageModel", "Page");
            var pages = pageModelType.Assembly.GetTypes()
                .Where(t => typeof(Page).IsAssignableFrom(t) && !t.IsAbstract && t.Name == name)
                .ToList();
            return pages.FirstOrDefault(t => t.FullName == fullName)
                ?? (pages.Count == 1 ? pages[0] : null)
                ?? throw new InvalidOperationException("No page found for " + pageModelType.FullName);
        }
    }
}
