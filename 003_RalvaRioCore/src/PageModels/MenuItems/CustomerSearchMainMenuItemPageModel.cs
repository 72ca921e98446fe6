/*
 * Main-menu entry in the prospecting category that offers customer search when UserRules grants
 * the customer search menu permission; on selection it pushes a resolved search customer page
 * model.
 */
using System;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ViewModels;
using FreshMvvm;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class CustomerSearchMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "SEARCH CUSTOMERS";
        public override CategoryTypes Category => CategoryTypes.Prospecting;
        public override bool ShouldDisplay => UserRules.HasCustomerSearchMenuPermission();

        public CustomerSearchMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(NorsalinClicked);

        }

        /// <summary>
        /// Pushes the customer search page; because the await sits in an async void method, the
        /// command returns before navigation completes.
        /// </summary>
        private async void NorsalinClicked()
        {
            await NavigationService.PushPage(FreshPageModelResolver.ResolvePageModel<SearchCustomerPageModel>());
        }
    }
}
