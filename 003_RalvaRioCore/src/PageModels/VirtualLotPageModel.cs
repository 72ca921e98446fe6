/*
 * Shows the sought vehicles on a customer's opportunity as a virtual lot. The user can open a
 * vehicle's details, mark one as primary, remove one, or go to inventory to add more.
 * InitializeData takes the customer from Prospect or customer init data and loads the opportunity
 * through OpportunityQuery; DisplayVirtualLot then flags the primary vehicle and moves it to the
 * front. The view's commands route to private handlers, and set-primary and remove change the
 * local list before persisting through the VirtualLot endpoint. ReturnData reloads the
 * opportunity, and Dispose releases the Customer and Opportunity that all handlers share.
 */
#region Using
using System;
using RalvaRio.Util.PageModels;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Linq;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using FreshMvvm;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Util.Models.Logging;
#endregion

namespace RalvaRio.Core.PageModels
{
    public class VirtualLotPageModel : DataAwarePageModel
	{
        #region Private Variables

        /// <summary>
        /// Created once in the constructor, and used both to PUT a new primary vehicle and to
        /// DELETE a removed one.
        /// </summary>
        IEndpointService<SoughtVehicle> virtualLotEndpoint;
        private ICommand removeVehicleClickedCommand;
        private ICommand setPrimaryVehicleClickedCommand;
        private ICommand addNewVehicleClickedCommand;
        private ICommand vehicleClickedCommand;
        #endregion

        #region Public Properties

        /// <summary>
        /// Each command property raises a change notification on set, including when Dispose clears
        /// it to null.
        /// </summary>
        public ICommand RemoveVehicleClickedCommand
        {
            get { return removeVehicleClickedCommand; }
            set
            {
                removeVehicleClickedCommand = value;
                RaisePropertyChanged(() => RemoveVehicleClickedCommand);
            }
        }

        public ICommand SetPrimaryVehicleClickedCommand
        {
            get { return setPrimaryVehicleClickedCommand; }
            set
            {
                setPrimaryVehicleClickedCommand = value;
                RaisePropertyChanged(() => SetPrimaryVehicleClickedCommand);
            }
        }

        public ICommand AddNewVehicleClickedCommand
        {
            get { return addNewVehicleClickedCommand; }
            set
            {
                addNewVehicleClickedCommand = value;
                RaisePropertyChanged(() => AddNewVehicleClickedCommand);
            }
        }

        public ICommand VehicleClickedCommand
        {
            get { return vehicleClickedCommand; }
            set
            {
                vehicleClickedCommand = value;
                RaisePropertyChanged(() => VehicleClickedCommand);
            }
        }

        public ALNOVIACustomer Customer { get; set; }
        public Opportunity Opportunity { get; set; }
        public string PageTitle { get; set; }
        /// <summary>
        /// True only when the list exists and holds at least two vehicles. RemoveVehicleClicked
        /// raises its change after each removal.
        /// </summary>
        public bool IsNotLastVehicle
        {
            get
            {
                return Opportunity.SoughtVehicles != null && Opportunity.SoughtVehicles.Count > 1 ? true : false;
            }
        }

        /// <summary>
        /// Acts as a navigation trigger rather than stored state: the getter always returns null
        /// and nothing is kept. Setting a non-null vehicle builds the same details parameters as
        /// VehicleDetailsClicked and pushes the details page.
        /// </summary>
        public SoughtVehicle SelectedVehicle
        {
            get
            {
                return null;
            }
            set
            {
                // Only continue if the value isn't null (we're not clearing it).
                if (value != null)
                {
                    var vehicleDetailsParams = new VehicleDetailsParameters();
                    if (Opportunity != null)
                    {
                        vehicleDetailsParams.Opportunity = Opportunity;
                    }

                    if (Customer != null)
                    {
                        vehicleDetailsParams.Customer = Customer;
                    }

                    // A vehicle with no Id is sent as VehicleId 0; VIN and stock number are passed
                    // either way.
                    if (!value.Id.HasValue)
                    {
                        vehicleDetailsParams.VehicleId = 0;
                    }
                    else
                    {
                        vehicleDetailsParams.VehicleId = value.id;
                    }

                    vehicleDetailsParams.VIN = value.Vin;
                    vehicleDetailsParams.StockNumber = value.StockNumber;

                    // Unlike in VehicleDetailsClicked, this push is not awaited.
                    NavigationService.PushPage(PageModelHelper.ResolvePageModel<VehicleDetailsPageModel>(vehicleDetailsParams));
                }

               

            }
        }
        /// <summary>
        /// Starts at 1, then the constructor replaces it: 1 on phones and 2 on any other idiom.
        /// </summary>
        public int? GridCols { get; set; } = 1;
        #endregion

        #region Constructors and Destructors

        public VirtualLotPageModel()
		{
            virtualLotEndpoint = ClientService.AppEndpoint<SoughtVehicle>("VirtualLot");
            RemoveVehicleClickedCommand = new ExtendedCommand<SoughtVehicle>(RemoveVehicleClicked);
            SetPrimaryVehicleClickedCommand = new ExtendedCommand<SoughtVehicle>(SetPrimaryVehicleClicked);
            AddNewVehicleClickedCommand = new ExtendedCommand(AddNewVehicleClicked);
            VehicleClickedCommand = new ExtendedCommand<SoughtVehicle>(VehicleDetailsClicked);
            PageTitle = "";
            GridCols = Device.Idiom == TargetIdiom.Phone ? 1 : 2;
        }

        #endregion

        /// <summary>
        /// Disposes and clears the shared Customer and Opportunity and nulls the commands only on
        /// the first call made with disposing true; base.Dispose runs in every case.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    Customer?.Dispose();
                    Opportunity?.Dispose();

                    Customer = null;
                    Opportunity = null;
                    RemoveVehicleClickedCommand = null;
                    SetPrimaryVehicleClickedCommand = null;
                    AddNewVehicleClickedCommand = null;
                    VehicleClickedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        public override Task<bool> InitializeData(object initData)
        {
            // Only Prospect or ALNOVIACustomer init data loads an opportunity; anything else leaves
            // Customer null and the title falls back to "Virtual Lot".
            if (initData is Prospect prospect)
            {
                this.Customer = prospect.Customer;
                // GetOpportunityData is started without being awaited, so the title is set and
                // true is returned while the opportunity may still be loading.
                GetOpportunityData();
            }
            else if (initData is ALNOVIACustomer customer)
            {
                this.Customer = customer;
                GetOpportunityData();
            }

            // For example, a FullName of "X" gives "X's Virtual Lot", while a null customer or an
            // empty name gives the plain title.
            if (this.Customer != null && !String.IsNullOrEmpty(this.Customer.FullName))
            {
                PageTitle = $"{Customer.FullName}'s Virtual Lot";
            }
            else
            {
                PageTitle = "Virtual Lot";
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Sets IsPrimaryVehicle on each vehicle whose id matches Opportunity.SoughtVehicle.id and
        /// clears it on the rest. Does nothing if the opportunity, its list or its primary vehicle
        /// is null.
        /// </summary>
        private void DisplayVirtualLot()
        {
            if (Opportunity != null && Opportunity.SoughtVehicles != null && Opportunity.SoughtVehicle != null)
            {      
                foreach (var vehicle in Opportunity.SoughtVehicles)
                {
                    if (Opportunity.SoughtVehicle.id == vehicle.id)
                    {
                        vehicle.IsPrimaryVehicle = true;
                    }
                    else
                    {
                        vehicle.IsPrimaryVehicle = false;
                    }                   
                }
                // OrderByDescending on the bool puts true first and is stable, so [A, B(primary),
                // C] becomes [B, A, C] in a new list instance.
                Opportunity.SoughtVehicles = new List<SoughtVehicle>(Opportunity.SoughtVehicles.OrderByDescending(x => x.IsPrimaryVehicle));
            }
        }

        /// <summary>
        /// The returned data itself is ignored, and any return reloads the opportunity when a
        /// customer is known. GetOpportunityData catches its own exceptions, so IsLoadingData is
        /// always reset.
        /// </summary>
        public async override Task<bool> ReturnData(object returnedData)
        {
            IsLoadingData = true;
            if (this.Customer != null)
            {
                await GetOpportunityData();
            }
            IsLoadingData = false;
            return true;
        }

        /// <summary>
        /// Reads Customer.id, so Customer must be non-null; both callers set it or check it first.
        /// A null result leaves the current Opportunity in place. Exceptions are logged and
        /// swallowed, so callers never see a failure.
        /// </summary>
        private async Task GetOpportunityData()
        {
            try
            {
                OpportunityQuery.ClearStore();
                var opportunity = await OpportunityQuery.GetOpportunityAsync(this.Customer.id);
                if (opportunity != null)
                {
                    this.Opportunity = opportunity;
                    this.RaisePropertyChanged(nameof(Opportunity));
                    DisplayVirtualLot();
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, this.Logger.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the opportunity data")));
            }
        }

        /// <summary>
        /// Does nothing unless at least two vehicles exist, so the last vehicle can't be removed.
        /// The vehicle is dropped locally before the DELETE is sent.
        /// </summary>
        private async void RemoveVehicleClicked(SoughtVehicle vehicle)
        {
            try
            {
                if (this.Opportunity != null && this.Opportunity.SoughtVehicles != null && this.Opportunity.SoughtVehicles.Count > 1)
                {
                    // temp is the same list object as Opportunity.SoughtVehicles, so Remove
                    // changes the opportunity's list in place.
                    List<SoughtVehicle> temp = this.Opportunity.SoughtVehicles;
                    temp.Remove(vehicle);

                    if (vehicle.IsPrimaryVehicle)
                    {
                        vehicle.IsPrimaryVehicle = false;
                        // A new primary is picked whenever at least one vehicle remains.
                        if (temp.Count > 0)
                        {
                            // The first remaining vehicle becomes primary.
                            // SetPrimaryVehicleClicked runs its reorder synchronously before its
                            // first await, then PUTs that vehicle.
                            SetPrimaryVehicleClicked(temp.FirstOrDefault());
                        }
                    }

                    this.RaisePropertyChanged(nameof(IsNotLastVehicle));

                    // Only persist the list if there's more than one item remaining (don't leave this empty).
                    await this.virtualLotEndpoint.DeleteAsync(new VirtualLotQuery()
                    {
                        SoughtVehicleId = vehicle.id,
                        OpportunityId = vehicle.OpportunityId,
                        CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                        ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId
                    });

                    // A copy of temp is assigned only after the DELETE completes. If DeleteAsync
                    // throws, this line is skipped, but the in-place removal has already happened.
                    this.Opportunity.SoughtVehicles = new List<SoughtVehicle>(temp);

                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, this.Logger.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "remove the vehicle")));
            }
        }

        /// <summary>
        /// Changes local state first: every flag is cleared, the vehicle becomes
        /// Opportunity.SoughtVehicle and primary, and the list is re-sorted with it first. Only
        /// then is it PUT and an Update event logged. A failed PUT leaves the local change in place
        /// and is only logged.
        /// </summary>
        private async void SetPrimaryVehicleClicked(SoughtVehicle vehicle)
        {
            try
            {
                foreach (var item in Opportunity.SoughtVehicles)
                {
                    item.IsPrimaryVehicle = false;
                }
                //Set the seekvehicle in Opportunity to be the new Primary vehicle
                Opportunity.SoughtVehicle = vehicle;

                vehicle.IsPrimaryVehicle = true;
                Opportunity.SoughtVehicles = new List<SoughtVehicle>(Opportunity.SoughtVehicles.OrderByDescending(x => x.IsPrimaryVehicle));

                await this.virtualLotEndpoint.PutAsync(vehicle);

                Logger.LogEvent(SoughtVehicleLoggingInfo.CreateAmplitudeEvent(this.Customer, this.Opportunity?.id, this.Opportunity, vehicle, SoughtVehicleLoggingInfo.EventTypes.Update));
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, this.Logger.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the primary vehicle")));
            }
        }

        /// <summary>
        /// Builds the same parameters as the SelectedVehicle setter, but awaits the push and logs
        /// any failure.
        /// </summary>
        private async void VehicleDetailsClicked(SoughtVehicle vehicle)
        {
            try
            {
                var vehicleDetailsParams = new VehicleDetailsParameters();
                if (Opportunity != null)
                {
                    vehicleDetailsParams.Opportunity = Opportunity;
                }

                if (Customer != null)
                {
                    vehicleDetailsParams.Customer = Customer;
                }

                if (!vehicle.Id.HasValue)
                {
                    vehicleDetailsParams.VehicleId = 0;
                }
                else
                {
                    vehicleDetailsParams.VehicleId = vehicle.Id.Value;
                }

                vehicleDetailsParams.VIN = vehicle.Vin;
                vehicleDetailsParams.StockNumber = vehicle.StockNumber;

                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VehicleDetailsPageModel>(vehicleDetailsParams));
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, this.Logger.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "navigate to the vehicle details page")));
            }
        }

        private void AddNewVehicleClicked()
        {
            try
            {
                //Removing AddNewVehicle object form the Vehicle Collection
                Opportunity.SoughtVehicles = Opportunity.SoughtVehicles.Where(sv => sv.IsAddVehicle == false).ToList();
                // The same Customer and Opportunity objects, not copies, are wrapped in a Prospect
                // and passed on with VirtualLot as PreviousPage.
                var prospect = new Prospect() { Customer = Customer, Opportunity = Opportunity };
                InventoryPageModel.PageContext boundModel = new InventoryPageModel.PageContext
                {
                    Prospect = prospect,
                    PreviousPage = Constants.PageTypes.VirtualLot
                };

                NavigationService.PushPage(PageModelHelper.ResolvePageModel<InventoryPageModel>(boundModel));
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, this.Logger.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "navigate to the inventory page")));
            }
        }

    }
}
