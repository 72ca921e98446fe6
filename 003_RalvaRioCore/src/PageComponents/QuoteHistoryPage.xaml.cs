/*
 * Popup page that loads its XAML layout and calls Dispose every time it disappears, before the
 * base logic runs.
 */
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class QuoteHistoryPage : BasePopupPage
    {
        public QuoteHistoryPage()
        {
            InitializeComponent();
        }

        protected override void OnDisappearing()
        {
            Dispose();
            base.OnDisappearing();
        }
    }
}
