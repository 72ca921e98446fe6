/*
 * Main-menu entry in the other category, shown when UserRules grants the email menu permission;
 * selecting it pushes the email page model without awaiting the navigation.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class EmailMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "EMAIL";
        public override CategoryTypes Category => CategoryTypes.Other;
        public override bool ShouldDisplay => UserRules.HasEmailMenuPermission();

        public EmailMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(EmailClicked);
        }

        /// <summary>
        /// The task from the push is discarded, so the handler returns as soon as navigation
        /// starts.
        /// </summary>
        private void EmailClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<EmailPageModel>());
        }
    }
}
