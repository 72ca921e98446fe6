/*
 * Always-visible prospecting menu entry that pushes the prospects page model when selected.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class ProspectsMainMenuItemPageModel : BaseMainMenuItemViewModel
    {

        public override string DisplayName => "PROSPECTS";
        public override CategoryTypes Category => CategoryTypes.Prospecting;
        public override bool ShouldDisplay => true;

        public ProspectsMainMenuItemPageModel()
        {
            // Besides the navigation action, the command receives a name and an Amplitude event
            // for viewing prospect search, built by CustomEventLoggingInfo.CreateAmplitudeEvent.
            ItemSelectedCommand = new ExtendedCommand(ProspectsClicked, "ProspectsClicked", CustomEventLoggingInfo.CreateAmplitudeEvent(Constants.Logging.AmplitudeEvents.ViewProspectSearch));
        }

        private void ProspectsClicked()
        {
            NavigationService.PushPage(PageModelHelper.ResolvePageModel<ProspectsPageModel>());
        }
    }
}
