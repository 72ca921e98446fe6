using RalvaRio.Core.PageComponents;
using RalvaRio.Tests.Core.Rules;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core
{
    [Collection(ServiceHelperCollection.Name)]
    public class CustomerHeaderBarPopupMenuTests
    {
        /// <summary>
        /// The menu wires its items' taps on each appearance and clears them on each
        /// disappearance: shown again, each item still has its one recognizer, so a tap opens its
        /// page once.
        /// </summary>
        [Fact]
        public void Each_item_keeps_one_tap_recognizer_when_the_menu_is_shown_again()
        {
            SignedInUser.Set(7, roles: new[] { "TextCustomer", "PerformManualTask" }, products: new[] { "CreditApplicationDisposition" });
            var menu = new CustomerHeaderBarPopupMenu(false);
            var controller = (IPageController)menu;

            for (var shown = 0; shown < 3; shown++)
            {
                controller.SendAppearing();
                controller.SendDisappearing();
            }
            controller.SendAppearing();

            foreach (var item in new[] { "PhoneMenuItem", "EmailMenuItem", "AddNoteMenuItem", "TextCustomerMenuItem", "CustomerDetailsMenuItem", "InsuranceOtherMenuItem",
                "ViewCustomerQuestionsMenuItem", "ViewWorksheetsMenuItem", "CreditAppDispositionMenuItem", "ManualTaskMenuItem", "VideosMenuItem", "eBrochureMenuItem" })
            {
                Assert.True(menu.FindByName<StackLayout>(item).GestureRecognizers.Count == 1, item);
            }
            Assert.True(menu.FindByName<StackLayout>("CreditAppDispositionMenuItem").IsVisible);
        }
    }
}
