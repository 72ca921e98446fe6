/*
 * Always-visible prospecting menu entry that pushes the recently actioned customer page model when
 * selected.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class RecentlyActionedCustomerMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "RECENTLY ACTIONED";
        public override CategoryTypes Category => CategoryTypes.Prospecting;
        public override bool ShouldDisplay => true;

        public RecentlyActionedCustomerMainMenuItemPageModel()
        {
            // The command is named ProspectsClicked, the same name the prospects entry uses, but
            // no Amplitude event is attached here.
            ItemSelectedCommand = new ExtendedCommand(ProspectsClicked, "ProspectsClicked");
        }

        private void ProspectsClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<RecentlyActionedCustomerPageModel>());
        }
    }
}
