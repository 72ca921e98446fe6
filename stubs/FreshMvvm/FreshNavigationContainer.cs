// Stand-in for FreshMvvm's navigation containers: a navigation page, and a master-detail page
// whose detail is popped back to its root.
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    public class FreshNavigationContainer : NavigationPage
    {
        public FreshNavigationContainer(Page page) : base(page) { }
    }

#pragma warning disable CS0618 // MasterDetailPage is what FreshMvvm 3 builds on
    public class FreshMasterDetailNavigationContainer : MasterDetailPage
    {
        /// <summary>Gives the menu a titled master page until the caller sets its own.</summary>
        public void Init(string menuTitle)
        {
            Master = new ContentPage { Title = menuTitle };
        }

        public async Task PopToRoot(bool animate = true)
        {
            if (Detail is NavigationPage navigationPage)
                await navigationPage.PopToRootAsync(animate);
        }
    }
#pragma warning restore CS0618
}
