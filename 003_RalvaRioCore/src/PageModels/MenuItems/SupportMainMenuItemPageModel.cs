/*
 * A main-menu entry labelled "SUPPORT" that reports itself hidden. When selected, it resolves the
 * AnalyticsDetailsPageModel page through FreshMvvm and pushes it.
 */
using FreshMvvm;
using Xamarin.Forms;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems {
    public class SupportMainMenuItemPageModel : BaseMainMenuItemViewModel {

        public override string DisplayName => "SUPPORT";

        public override bool ShouldDisplay => false;

        public SupportMainMenuItemPageModel() {
            this.ItemSelectedCommand = new ExtendedCommand(() => this.SupportClicked());
        }

        private void SupportClicked() {
            // The push is started but not awaited, so the method returns before navigation
            // completes.
            this.NavigationService.PushPage(FreshPageModelResolver.ResolvePageModel<AnalyticsDetailsPageModel>());
        }

    }
}
