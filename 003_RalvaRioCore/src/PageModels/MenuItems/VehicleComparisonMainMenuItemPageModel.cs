/*
 * Main-menu entry in the current-deal category that offers vehicle comparison only when
 * ClientService reports premium; selecting it awaits a push of the resolved page model.
 */
using System;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class VehicleComparisonMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "VEHICLE COMPARISON";
        public override CategoryTypes Category => CategoryTypes.CurrentDeal;
        public override bool ShouldDisplay => ClientService.HasPremium;

        public VehicleComparisonMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(ItemClicked);
        }

        /// <summary>
        /// Being async void, this handler returns control to the command at the first await.
        /// </summary>
        private async void ItemClicked()
        {
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VehicleComparisonPageModel>());
        }
    }
}
