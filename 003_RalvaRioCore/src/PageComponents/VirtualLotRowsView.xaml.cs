/*
 * Opens vehicle details when a row in this list is tapped. The tapped SoughtVehicle and the
 * CustomerDetailsPageModel binding context are copied into a VehicleDetailsParameters object. That
 * object resolves the details page model, which is pushed through the navigation service taken
 * from the FreshMvvm container.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VirtualLotRowsView : StackLayout
    {
        #region Properties

        public VirtualLotRowsView()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        async void Handle_Tapped(object sender, ItemTappedEventArgs e)
        {
            // Only null event data or a null sender is guarded here.
            if (e == null || sender == null) return;

            var vehicle = e.Item as SoughtVehicle;
            var navService = FreshIOC.Container.Resolve<INavigationService>();
            // Opportunity and Customer are copied only when set, so the parameters keep their
            // defaults otherwise.
            var pageModel = BindingContext as CustomerDetailsPageModel;
            var parameters = new VehicleDetailsParameters();
            if (pageModel.Opportunity != null)
            {
                parameters.Opportunity = pageModel.Opportunity;
            }
            if (pageModel.Customer != null)
            {
                parameters.Customer = pageModel.Customer;
            }
            // A vehicle with no Id goes to the details page as 0; an Id of 42 is passed as 42.
            if (vehicle.Id == null)
            {
                parameters.VehicleId = 0;
            }
            else
            {
                parameters.VehicleId = (int)vehicle.Id;
            }
            parameters.VIN = vehicle.Vin;
            parameters.StockNumber = vehicle.StockNumber;
            await navService.PushPage(PageModelHelper.ResolvePageModel<VehicleDetailsPageModel, VehicleDetailsParameters>(parameters), null);
            // Selection is cleared only after the push has been awaited.
            var list = sender as ListView;
            list.SelectedItem = null;
        }

        #endregion
    }
}
