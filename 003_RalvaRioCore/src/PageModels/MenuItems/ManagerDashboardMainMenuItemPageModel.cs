/*
 * Main-menu entry in the reports category labelled manager dashboard, which pushes
 * DesklogStatisticsNYPageModel when selected.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

using ServiceInterfaces = RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class ManagerDashboardMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "MANAGER DASHBOARD";
        public override CategoryTypes Category => CategoryTypes.Reports;
        /// <summary>
        /// Requires both the NYDesklogStats product and the original user's desk log permission;
        /// the impersonated user's permission is not consulted.
        /// </summary>
        public override bool ShouldDisplay => UserRules.HasProduct("NYDesklogStats") && PermissionService.HavePermissionOriginalUser(ServiceInterfaces.Permissions.DeskLogs);

        public ManagerDashboardMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(DeskLogStatsClicked);
        }

        /// <summary>
        /// This handler shares its name with the desk log statistics entry's handler but opens a
        /// different page model.
        /// </summary>
        private void DeskLogStatsClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<DesklogStatisticsNYPageModel>());
        }
    }
}
