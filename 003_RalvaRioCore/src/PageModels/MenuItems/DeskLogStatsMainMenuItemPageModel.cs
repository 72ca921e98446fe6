/*
 * Main-menu entry in the reports category that opens desk log statistics, resolving its page model
 * through PageModelHelper and pushing it without awaiting.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

using ServiceInterfaces = RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class DeskLogStatsMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "DESKLOG STATISTICS";
        public override CategoryTypes Category => CategoryTypes.Reports;
        /// <summary>
        /// Shown when either the original or the impersonated user holds the desk log permission,
        /// so an impersonating user keeps access even if the impersonated user lacks it.
        /// </summary>
        public override bool ShouldDisplay => PermissionService.HavePermissionOriginalUser(ServiceInterfaces.Permissions.DeskLogs) ||
                                              PermissionService.HavePermissionImpersonatedUser(ServiceInterfaces.Permissions.DeskLogs);

        public DeskLogStatsMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(DeskLogStatsClicked);
        }

        private void DeskLogStatsClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<DeskLogStatsPageModel>());
        }
    }
}
