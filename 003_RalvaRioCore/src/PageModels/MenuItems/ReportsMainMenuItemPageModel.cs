/*
 * Main-menu entry in the reports category that opens the reports page by resolving
 * ReportsPageModel through PageModelHelper and pushing it with the navigation service.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

using ServiceInterfaces = RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels.MenuItems
{
    /// <summary>
    /// Shown only when the user has both the BriretecReports product and the CRM reports permission.
    /// </summary>
    public class ReportsMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "REPORTS";
        public override CategoryTypes Category => CategoryTypes.Reports;
        /// <summary>
        /// Both checks go through UserRules, and &amp;&amp; short-circuits, so the permission
        /// lookup runs only when the product is present.
        /// </summary>
        public override bool ShouldDisplay => UserRules.HasProduct("BriretecReports") &&
                                              UserRules.HasPermission(ServiceInterfaces
                                                  .Permissions
                                                  .CrmReports);

        public ReportsMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(ReportsClicked);

        }

        /// <summary>
        /// The push is not awaited, so the handler returns before the page appears.
        /// </summary>
        private void ReportsClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<ReportsPageModel>());
        }
    }
}
