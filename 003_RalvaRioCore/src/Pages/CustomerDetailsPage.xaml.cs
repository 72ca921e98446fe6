/*
 * Customer details page that registers its header bar when shown and unregisters it when hidden,
 * so registration lasts only while the page is visible; the null checks skip both steps if no
 * header bar exists.
 */
using RalvaRio.Core.PageComponents;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    public partial class CustomerDetailsPage : BasePage
    {
        public CustomerDetailsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            CustomerHeaderBar?.Register();
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            CustomerHeaderBar?.Unregister();
            base.OnDisappearing();
        }
    }
}
