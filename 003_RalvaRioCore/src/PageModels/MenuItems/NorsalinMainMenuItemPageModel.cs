/*
 * A main-menu entry labelled "NORSALIN". Its selection command resolves NorsaLinNewPageModel's
 * page through FreshMvvm and pushes it on the navigation stack.
 */
using FreshMvvm;
using Xamarin.Forms;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems {
    /// <summary>
    /// Main menu entry that is always shown and opens the NorsaLin page.
    /// </summary>
    public class NorsalinMainMenuItemPageModel : BaseMainMenuItemViewModel {

        public override string DisplayName => "NORSALIN";

        public override bool ShouldDisplay => true;

        public NorsalinMainMenuItemPageModel() {
            this.ItemSelectedCommand = new ExtendedCommand(() => this.NorsalinClicked());
        }

        /// <summary>
        /// The push is awaited, so the method finishes only once navigation completes.
        /// </summary>
        private async void NorsalinClicked() {
            await this.NavigationService.PushPage(FreshPageModelResolver.ResolvePageModel<NorsaLinNewPageModel>());
        }

    }
}
