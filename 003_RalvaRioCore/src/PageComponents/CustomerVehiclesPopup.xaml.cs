using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// Popup listing the vehicles a customer owns (CustomerVehiclesPageModel), opened from the
    /// trade evaluation: tapping one adds it to the trade.
    /// </summary>
    public partial class CustomerVehiclesPopup : BasePopupPage
    {
        public CustomerVehiclesPopup()
        {
            InitializeComponent();
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
            (BindingContext as CustomerVehiclesPageModel)?.AddRemoveVehicleClickedCommand?.Execute(e.Item);
        }

        protected override void OnDisappearing()
        {
            this.Dispose(0);
            base.OnDisappearing();
        }
    }
}
