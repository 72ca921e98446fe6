/*
 * Popup page that loads its XAML layout when built and calls Dispose every time it disappears,
 * before the base disappearing logic runs.
 */
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class ManagerOverridePage : BasePopupPage
    {
        public ManagerOverridePage()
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
