/*
 * Loads the current brochure's vehicle options grouped by category, lets the user pick among them
 * and carries the picks into the next wizard step. InitializeData runs GetOptions once the base
 * setup succeeds. GetOptions posts the brochure to the option-map endpoint, marks options already
 * saved on the brochure as selected and publishes the groups as VehicleOptions. Next rebuilds the
 * brochure's selected list from VehicleOptions and recomputes the option and total prices. It
 * posts a vehicle update for stock vehicles, then pushes the personalize page with the shared
 * brochure, customer and opportunity. Both endpoints are created in the constructor and released
 * in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels.eBrochure
{
    public class VehicleOptionsPageModel : eBrochureBasePageModel
    {
        IEndpointService<Dictionary<string, List<AutoDataOption>>> vehicleOptionsEndpoint;
        IEndpointService<Models.eBrochureData> brochureEndpoint;

        public override Steps Step => Steps.VehicleOptions;

        public override NavTypes SupportedNavigation => NavTypes.All;

        List<Grouping<string, AutoDataOption>> vehicleOptions = new List<Grouping<string, AutoDataOption>>();
        public List<Grouping<string, AutoDataOption>> VehicleOptions
        {
            get => vehicleOptions;
            set
            {
                vehicleOptions = value;
                RaisePropertyChanged(nameof(VehicleOptions));
            }
        }

        public VehicleOptionsPageModel()
        {
            PageTitle = "Vehicle Options";
            // The endpoint returns options keyed by category name; GetOptions turns each entry
            // into one group.
            vehicleOptionsEndpoint = ClientService.AppEndpoint<Dictionary<string, List<AutoDataOption>>>("VehicleAutoDataOptionMap");
            brochureEndpoint = ClientService.AppEndpoint<Models.eBrochureData>("Brochure");
        }

        #region Overrides

        /// <summary>
        /// Options are fetched only when base initialization reports success; a failed fetch is
        /// logged inside GetOptions and still returns true here.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            if (await base.InitializeData(initData))
            {
                await GetOptions();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The endpoints and the option list are released only on an explicit dispose and only
        /// once; the base class always gets the call.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    VehicleOptions?.Dispose();
                    VehicleOptions = null;

                    vehicleOptionsEndpoint?.Dispose();
                    vehicleOptionsEndpoint = null;

                    brochureEndpoint?.Dispose();
                    brochureEndpoint = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        async Task GetOptions()
        {
            try
            {
                // The finally block clears the loading flag on every exit, including the early
                // return after moving to the next step.
                IsLoadingData = true;

                VehicleAutoDataOptionQuery query = new VehicleAutoDataOptionQuery
                {
                    Method = VehicleAutoDataOptionQuery.Methods.ByBrochure
                };

                DefaultResponse<Dictionary<string, List<AutoDataOption>>> response = await vehicleOptionsEndpoint.PostOAsync(eBrochureData, query: query);
                // A failed or empty response is turned into an exception so it goes through the
                // same logging path; VehicleOptions then keeps its previous value.
                if (response?.Success != true || response?.Result == null) throw new Exception("An unknown exception occurred while trying to get the vehicle options.");

                Dictionary<string, List<AutoDataOption>> allCategories = response.Result;
                List<Grouping<string, AutoDataOption>> vehicleOptionsList = new List<Grouping<string, AutoDataOption>>();

                // When no category holds any option, the step advances and then removes itself
                // from the stack, so going back never lands on an empty page. A null list counts
                // as zero. It is not disposed: the next step holds its brochure, customer and deal.
                if(allCategories.Sum(o => o.Value?.Count ?? 0) == 0)
                {
                    await Next();
                    await NavigationService.RemovePage(InstanceID, false);
                    return;
                }
                
                foreach (KeyValuePair<string, List<AutoDataOption>> category in allCategories)
                {
                    foreach (var option in category.Value)
                    {
                        // this needs to be on initial load
                        bool found = eBrochureData.eBrochure.SelectedVehicleOptions.Any(o => o.IsMatch(option));
                        // OR-ing keeps an option that the server already marked as selected; a
                        // match in the brochure's saved picks can only turn selection on.
                        option.Selected |= found;
                    }

                    vehicleOptionsList.Add(new Grouping<string, AutoDataOption>(category.Key, category.Value));
                }

                VehicleOptions = vehicleOptionsList;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "GetOptions"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle options"), true));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        async Task<bool> UpdateVehicle()
        {
            bool success = false;
            try
            {
                IsLoadingData = true;

                BrochureQuery query = new BrochureQuery
                {
                    Method = BrochureQuery.Methods.UpdateVehicle
                };

                DefaultResponse<eBrochureData> response = await brochureEndpoint.PostAsync(eBrochureData, query: query);
                if (response?.Success != true) throw new Exception("An unknown exception occurred while trying to update the vehicle.");

                success = true;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "UpdateVehicle"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the vehicle"), true));
            }
            // Unlike GetOptions this is not in a finally block; it is still reached because every
            // exception is caught above.
            IsLoadingData = false;
            return success;
        }

        #endregion

        #region ICommands

        public async override void NextClicked()
        {
            await Next();
        }

        async Task Next()
        {
            // The saved picks are rebuilt from scratch, so options the user cleared are dropped,
            // and categories with no selection add nothing.
            eBrochureData.eBrochure.SelectedVehicleOptions = new List<AutoDataOption>();
            foreach (Grouping<string, AutoDataOption> category in VehicleOptions.Where(ol => ol.Any(o => o.Selected)))
            {
                eBrochureData.eBrochure.SelectedVehicleOptions.AddRange(category.Where(o => o.Selected));
            }

            eBrochureData.TotalOptionsPrice = eBrochureData.eBrochure.SelectedVehicleOptions.Sum(o => o.MSRP);
            // For example, MSRP 30000, destination 1000 and selected options of 500 and 1200 give
            // TotalOptionsPrice 1700 and TotalPrice 32700.
            eBrochureData.TotalPrice = eBrochureData.MSRP + eBrochureData.DestinationCharge + eBrochureData.TotalOptionsPrice;

            // Stock vehicles are updated on the server first; if that fails the error is logged
            // and the user stays on this step.
            if (eBrochureData.UseStockVehicle)
            {
                var r = await UpdateVehicle();
                if (!r) return;
            }

            InitArgs args = new InitArgs
            {
                WizardContextId = WizardContextId,
                eBrochureData = eBrochureData,
                Customer = Customer,
                Oppty = Oppty
            };
            // The next step gets the same brochure object, so the selections and prices set above
            // travel with it.
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<PersonalizePageModel, InitArgs>(args));
        }

        #endregion
    }
}
