/*
 * Always-visible main-menu entry in the current-deal category that pushes the inventory page model
 * when selected.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class InventoryMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        /// <summary>
        /// The label is re-evaluated on every read: a user with the Heavy_Equipment product sees
        /// UNIT SEARCH and everyone else sees INVENTORY, while the target page stays the same.
        /// </summary>
        public override string DisplayName => UserRules.HasProduct("Heavy_Equipment") 
            ? "UNIT SEARCH"
            : "INVENTORY";
        public override CategoryTypes Category => CategoryTypes.CurrentDeal;
        public override bool ShouldDisplay => true;

        public InventoryMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(InventoryClicked);
        }

        private void InventoryClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<InventoryPageModel>());
        }
    }
}
