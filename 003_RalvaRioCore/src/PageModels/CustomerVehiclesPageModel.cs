/*
 * Loads a customer's vehicles when constructed and lets the user hand one back to the popup's
 * caller, cancel, or open a vehicle's details page. The constructor wires the three commands,
 * stores the customer and opportunity, and then starts GetOwnedVehicles without awaiting it.
 * IsLoadingData and OwnedVehicles decide the placeholder and list visibility, and those properties
 * are re-raised once loading ends. Either a customer or an opportunity has to be passed in,
 * because the load uses the customer's id when there is one and otherwise the opportunity's
 * CustomerId.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.Geolocator.Abstractions;

namespace RalvaRio.Core.PageModels
{
    public class CustomerVehiclesPageModel : BasePageModel
    {
        #region Fields
        IEndpointService<TradeIn> customerVehiclesEndpoint;
        ICommand addRemoveVehicleClickedCommand;
        ALNOVIACustomer customer;
        List<TradeIn> ownedVehicles;
        Opportunity opp;
        ICommand cancelClickedCommand;
        ICommand viewVehicleCommand;

        #endregion
        #region Properties
        public ALNOVIACustomer Customer
        {
            get => customer;
            set => customer = value;
        }
        public Opportunity Opportunity
        {
            get => opp;
            set => opp = value;
        }
        public ICommand AddRemoveVehicleClickedCommand
        {
            get => addRemoveVehicleClickedCommand;
            set
            {
                addRemoveVehicleClickedCommand = value;
                this.RaisePropertyChanged(() => AddRemoveVehicleClickedCommand);
            }
        }
        /// <summary>
        /// True while loading or when the loaded list is empty; a null list (failed load or null
        /// response) gives false, so ListViewVisible becomes true.
        /// </summary>
        public bool PlaceHolderFrameVisible
        {
            get
            {
                if (IsLoadingData)
                {
                    return true;
                }

                if (OwnedVehicles != null && OwnedVehicles.Count == 0)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Follows the same two cases as PlaceHolderFrameVisible so the text matches whenever the
        /// frame is shown, and returns empty otherwise.
        /// </summary>
        public string PlaceHolderLabel
        {
            get
            {
                if (IsLoadingData)
                {
                    return "Loading Data";
                }

                if (OwnedVehicles != null && OwnedVehicles.Count == 0)
                {
                    return "My Vehicle Is Not Listed";
                }

                return "";
            }
        }
        public bool ListViewVisible
        {
            // Computed with no change notification of its own, so GetOwnedVehicles raises it
            // explicitly after loading.
            get => !PlaceHolderFrameVisible;
        }
        public List<TradeIn> OwnedVehicles
        {
            get => ownedVehicles;
            set
            {
                ownedVehicles = value;
                RaisePropertyChanged("OwnedVehicles");
            }
        }
        public ICommand CancelClickedCommand
        {
            get => cancelClickedCommand;
            set
            {
                cancelClickedCommand = value;
                this.RaisePropertyChanged(() => CancelClickedCommand);
            }
        }
        public ICommand ViewVehicleCommand
        {
            get => viewVehicleCommand;
            set
            { 
                viewVehicleCommand = value;
                this.RaisePropertyChanged(() => ViewVehicleCommand);
            }
        }
        #endregion
        /// <summary>
        /// The load starts inside the constructor, so Customer and Opportunity must arrive as
        /// arguments; setting the properties afterwards would be too late for the query.
        /// </summary>
        public CustomerVehiclesPageModel(ALNOVIACustomer Customer = null, Opportunity Opportunity = null) : base()
        {
            customerVehiclesEndpoint = ClientService.AppEndpoint<TradeIn>("CustomerVehicles");

            CancelClickedCommand = new ExtendedCommand(CancelButtonClicked);
            AddRemoveVehicleClickedCommand = new ExtendedCommand<TradeIn>(AddVehicleToTradeClicked);
            ViewVehicleCommand = new ExtendedCommand<TradeIn>(ViewVehicleClicked);

            this.Customer = Customer;
            this.Opportunity = Opportunity;

            GetOwnedVehicles();
        }
        #region Methods

        #region Commands
        /// <summary>
        /// Closes the popup and passes the chosen trade-in as PopPopupPage's last argument, which
        /// carries the selection back.
        /// </summary>
        public async void AddVehicleToTradeClicked(TradeIn tradeIn)
        {
            await NavigationService.PopPopupPage(false, true, tradeIn);
        }
        private async void CancelButtonClicked()
        {
            await NavigationService.PopPopupPage();
        }
        #endregion
        /// <summary>
        /// Runs fire-and-forget from the constructor and logs failures instead of throwing. If both
        /// Customer and Opportunity are null, reading Opportunity.CustomerId throws
        /// NullReferenceException, which is caught and logged, and OwnedVehicles stays null.
        /// </summary>
        private async void GetOwnedVehicles()
        {
            try
            {
                IsLoadingData = true;

                if (Customer != null)
                {
                    // Customer.Id is nullable; reading Value when it is empty throws
                    // InvalidOperationException, which ends up in the catch below.
                    var getCustomerVehiclesResponse = await customerVehiclesEndpoint.GetAsync(new CustomerVehiclesQuery()
                    {
                        customerId = (int)Customer.Id.Value
                    });

                    if (getCustomerVehiclesResponse != null)
                    {
                        // Copies Results into a new list so the setter raises OwnedVehicles; a
                        // null response leaves the earlier value in place, which is null on the
                        // first load.
                        OwnedVehicles = new List<TradeIn>(getCustomerVehiclesResponse.Results);
                    }
                }
                else
                {
                    var getCustomerVehiclesResponse = await customerVehiclesEndpoint.GetAsync(new CustomerVehiclesQuery()
                    {
                        customerId = Opportunity.CustomerId
                    });

                    if (getCustomerVehiclesResponse != null)
                    {
                        OwnedVehicles = new List<TradeIn>(getCustomerVehiclesResponse.Results);
                    }
                }
            }
            catch (Exception  ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                          Logger.CallerFullName(GetType()),
                          string.Format(RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle list")));
            }
            finally
            {
                // The finally block runs on success and on failure, so the loading flag always
                // clears and the three dependent properties are re-evaluated.
                IsLoadingData = false;
                RaisePropertyChanged("PlaceHolderFrameVisible");
                RaisePropertyChanged("ListViewVisible");
                RaisePropertyChanged("PlaceHolderLabel");
            }
        }
        /// <summary>
        /// Closes the popup first and only then builds the parameters and pushes the details page,
        /// so the new page opens after the popup is gone.
        /// </summary>
        private async void ViewVehicleClicked(TradeIn vehicle)
        {
            await NavigationService.PopPopupPage();
            try
            {                  
                VehicleDetailsParameters Params = new VehicleDetailsParameters();

                if(Customer != null)
                {
                    Params.Customer = this.Customer;
                }
                if(Opportunity != null)
                {
                    Params.Opportunity = this.Opportunity;
                }

                // A vehicle without an Id is sent as VehicleId 0; for example, Id 17 gives 17 and
                // null gives 0.
                if (!vehicle.Id.HasValue)
                {
                    Params.VehicleId = 0;
                }
                else
                {
                    Params.VehicleId = vehicle.Id.Value;
                }
                Params.VIN = vehicle.Vin;
                Params.StockNumber = vehicle.StockNumber;

                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VehicleDetailsPageModel, VehicleDetailsParameters>(Params, true));
            }
            catch(Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                          Logger.CallerFullName(GetType()),
                          string.Format(RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "View trade vehicle")));
            }
        }
        public void SearchForVehicle(string search)
        {
        }
        #endregion
    }
}
