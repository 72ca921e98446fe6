/*
 * Main-menu entry in the reports category whose visibility rests entirely on
 * UserRules.HasServiceEquity; selecting it pushes the service equity page model.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class ServiceEquityMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "SERVICE EQUITY";
        public override CategoryTypes Category => CategoryTypes.Reports;
        public override bool ShouldDisplay => UserRules.HasServiceEquity();

        public ServiceEquityMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(ServiceEquityClicked);
        }

        /// <summary>
        /// The push result is discarded, so the command finishes without waiting for navigation.
        /// </summary>
        private void ServiceEquityClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<ServiceEquityPageModel>());
        }
    }
}
