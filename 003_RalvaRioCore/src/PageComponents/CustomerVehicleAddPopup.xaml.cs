using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// Popup that searches the dealer's inventory by stock number or VIN and adds the tapped
    /// vehicle to the customer's opportunity (CustomerVehicleAddPopupPageModel).
    /// </summary>
    public partial class CustomerVehicleAddPopup : BasePopupPage
    {
        CustomerVehicleAddPopupPageModel pageModel => BindingContext as CustomerVehicleAddPopupPageModel;

        public CustomerVehicleAddPopup()
        {
            InitializeComponent();
        }

        void Handle_SearchCompleted(object sender, EventArgs e)
        {
            pageModel?.SearchForVehicle(pageModel.SearchString);
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
            if (e.Item is InventorySearchTrimmed vehicle)
                pageModel?.AddVehicleToTradeClicked(vehicle);
        }

        protected override void OnDisappearing()
        {
            this.Dispose(0);
            base.OnDisappearing();
        }
    }
}
