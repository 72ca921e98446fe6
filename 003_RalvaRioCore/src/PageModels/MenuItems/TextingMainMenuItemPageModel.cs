/*
 * Main-menu entry in the other category, shown when UserRules grants the texting menu permission;
 * selecting it pushes the texting page model through the navigation service.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class TextingMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "TEXTING";
        public override CategoryTypes Category => CategoryTypes.Other;
        public override bool ShouldDisplay => UserRules.HasTextingMenuPermission();

        public TextingMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(TextingClicked);
        }

        /// <summary>
        /// Navigation is started but not awaited.
        /// </summary>
        private void TextingClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<TextingPageModel>());
        }
    }
}
