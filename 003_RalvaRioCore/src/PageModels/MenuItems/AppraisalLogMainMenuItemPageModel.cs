/*
 * Main-menu entry under the current-deal category for the appraisal log. It is shown only when the
 * impersonated user holds the appraisal log menu permission, and selecting it pushes a resolved
 * appraisal log page model through the navigation service.
 */
using System;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ViewModels;
using FreshMvvm;

using ServiceInterfaces = RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class AppraisalLogMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "APPRAISAL LOG";
        public override CategoryTypes Category => CategoryTypes.CurrentDeal;
        /// <summary>
        /// Only the impersonated user is checked here, unlike entries that also accept the original
        /// user's permission.
        /// </summary>
        public override bool ShouldDisplay => PermissionService.HavePermissionImpersonatedUser(ServiceInterfaces.Permissions.AppraisalLogMenu);

        public AppraisalLogMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(AppraisalLogClicked);
        }

        private async void AppraisalLogClicked()
        {
            await NavigationService.PushPage(FreshPageModelResolver.ResolvePageModel<AppraisalLogPageModel>());
        }
    }
}
