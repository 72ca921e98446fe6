/*
 * Main-menu entry for the home page in the prospecting category; it is always shown, and selecting
 * it pushes a resolved home page model onto the navigation stack.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class HomeMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "HOME";
        public override CategoryTypes Category => CategoryTypes.Prospecting;
        /// <summary>
        /// No permission or product check applies to this entry.
        /// </summary>
        public override bool ShouldDisplay => true;

        public HomeMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(HomeClicked);
        }

        private void HomeClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<HomePageModel>());
        }
    }
}
