/*
 * Main-menu entry in the reports category that opens the internet leads page, resolving the page
 * model through PageModelHelper and pushing it.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

using ServiceInterfaces = RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class InternetLeadsMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "INTERNET LEADS";
        public override CategoryTypes Category => CategoryTypes.Reports;
        /// <summary>
        /// Only the original user's permission is checked, so the entry follows the signed-in
        /// user's rights rather than those of whoever is being impersonated.
        /// </summary>
        public override bool ShouldDisplay => PermissionService.HavePermissionOriginalUser(ServiceInterfaces.Permissions.InternetLeads);

        public InternetLeadsMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(InternetLeadsClicked);
        }

        private void InternetLeadsClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<InternetLeadsPageModel>());
        }
    }
}
