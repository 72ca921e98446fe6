/*
 * Drives the vehicle-selection step of the eBrochure wizard by running a Year → Make → Model →
 * Trim → color cascade against six remote endpoints. Each selection setter builds the query for
 * the next level. That query's setter then refills the next list and clears everything below it.
 * LoadVehicle instead fetches a saved vehicle and walks the same cascade in order with
 * isLoadingVehicle raised, so the automatic refills and resets are suppressed while each level is
 * matched to the vehicle. NextClicked validates the selections and copies them, along with prices
 * and photo flags, into eBrochureData before pushing the options page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels.eBrochure;
using RalvaRio.Core.Queries;
using Newtonsoft.Json;

namespace RalvaRio.Core.PageModels.eBrochure
{
    /// <summary>
    /// Both the selection setters and the Bind methods write the same list and selection
    /// properties. Changing the order in which a setter assigns its query, raises its notification
    /// and resets lower levels changes what the UI and LoadVehicle see.
    /// </summary>
    public class SelectVehiclePageModel : eBrochureBasePageModel
    {
        /// <summary>
        /// Each endpoint is created once in the constructor from a resource name and released in
        /// Dispose. They are null after disposal, so nothing may bind after that.
        /// </summary>
        private IEndpointService<Vehicle> vehicleEndpoint;
        private IEndpointService<VehicleYear> yearsEndpoint;
        private IEndpointService<VehicleMake> makesEndpoint;
        private IEndpointService<VehicleModel> modelsEndpoint;
        private IEndpointService<VehicleTrim> trimsEndpoint;
        private IEndpointService<VehicleManufactureData> manufactureEndpoint;

        /// <summary>
        /// Holds the vehicle being described. It is a blank Vehicle (Id 0) until LoadVehicle
        /// replaces it, and ResetVehicle swaps a blank one back in when the user picks a model by
        /// hand.
        /// </summary>
        private Vehicle vehicle = new Vehicle();
        /// <summary>
        /// Snapshot of the loaded vehicle's Id, Year, Make and Model. VehicleHasChanged compares
        /// against it to decide whether locked colors may still be reset.
        /// </summary>
        private UniqueVehicle originalUniqueVehicle;
        /// <summary>
        /// These values come from LoadVehicle and BindVehicleColors. They are cleared by
        /// ResetVehicle and read only when NextClicked copies them into eBrochureData.
        /// </summary>
        private string vin;
        private decimal msrp;
        private decimal destinationCharge;
        /// <summary>
        /// Raised for the whole of LoadVehicle. While it is set, the selection setters skip
        /// clearing lower levels and the query setters skip their automatic Bind calls, so
        /// LoadVehicle can bind each level itself and match it.
        /// </summary>
        private bool isLoadingVehicle;
        /// <summary>
        /// Years that parse below this value, or do not parse at all, are dropped by
        /// BindVehicleYears.
        /// </summary>
        private const int MIN_YEAR = 2000;
        /// <summary>
        /// Set by every Bind method and cleared in its finally block. NextClicked ignores clicks
        /// while it is true.
        /// </summary>
        private bool isLoadingData;

        /// <summary>
        /// Each list property is replaced with a new list rather than changed in place, because
        /// only the setter raises the change notification the view listens for.
        /// </summary>
        private List<VehicleYear> years = new List<VehicleYear>();
        public List<VehicleYear> Years
        {
            get { return years; }
            set
            {
                years = value;
                RaisePropertyChanged("Years");
            }
        }

        private List<VehicleModel> models = new List<VehicleModel>();
        public List<VehicleModel> Models
        {
            get { return models; }
            set
            {
                models = value;
                RaisePropertyChanged("Models");
            }
        }

        private List<VehicleMake> makes = new List<VehicleMake>();
        public List<VehicleMake> Makes
        {
            get { return makes; }
            set
            {
                makes = value;
                RaisePropertyChanged("Makes");
            }
        }

        private List<VehicleTrim> trims = new List<VehicleTrim>();
        public List<VehicleTrim> Trims
        {
            get { return trims; }
            set
            {
                trims = value;
                RaisePropertyChanged("Trims");
            }
        }

        private List<VehicleColors> exteriorColors = new List<VehicleColors>();
        public List<VehicleColors> ExteriorColors
        {
            get { return exteriorColors; }
            set
            {
                exteriorColors = value;
                RaisePropertyChanged("ExteriorColors");
            }
        }

        private List<VehicleColors> interiorColors = new List<VehicleColors>();
        public List<VehicleColors> InteriorColors
        {
            get { return interiorColors; }
            set
            {
                interiorColors = value;
                RaisePropertyChanged("InteriorColors");
            }
        }

        /// <summary>
        /// Non-empty only for a vehicle loaded from stock. ValidateInput, CanEditColors and the
        /// photo flags in NextClicked all depend on whether it is empty.
        /// </summary>
        private string stockNumber;
        public string StockNumber
        {
            get { return stockNumber; }
            set
            {
                stockNumber = value;
                RaisePropertyChanged("StockNumber");
            }
        }

        private VehicleYear selectedYear;
        /// <summary>
        /// Choosing a year builds the MakeQuery, whose setter fetches the makes. Outside a vehicle
        /// load it also clears the make, the models, the trims and the colors, so no stale
        /// lower-level choice survives a year change.
        /// </summary>
        public VehicleYear SelectedYear
        {
            get { return selectedYear; }
            set
            {
                try
                {
                    selectedYear = value;
                    if (selectedYear != null)
                    {
                        // A null year leaves the previous MakeQuery in place, so no new fetch
                        // starts.
                        MakeQuery = new VehicleMakeQuery { Year = selectedYear.Year };
                    }

                    RaisePropertyChanged("SelectedYear");

                    // During LoadVehicle the lower levels are about to be set explicitly, so
                    // clearing them here would wipe what the load is restoring.
                    if (isLoadingVehicle)
                    {
                        return;
                    }

                    // Setting SelectedMake to null runs its own setter, which in turn clears
                    // SelectedModel and resets the trims and colors again.
                    SelectedMake = null;
                    Models = new List<VehicleModel>();
                    ResetTrims();
                    ResetColors();
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex,
                        Logger.CallerFullName(GetType()),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the Year")));
                }
            }
        }

        private VehicleMake selectedMake;
        /// <summary>
        /// Needs both a year and a make before it builds the ModelQuery. The query carries the
        /// make's id, not its name.
        /// </summary>
        public VehicleMake SelectedMake
        {
            get { return selectedMake; }
            set
            {
                try
                {
                    selectedMake = value;
                    if (SelectedYear != null && selectedMake != null)
                    {
                        // Example: year "2018" with a make whose id is 5 builds a query with Year
                        // "2018" and Make 5. ModelQuery's setter then fetches the models.
                        ModelQuery = new VehicleModelQuery { Year = SelectedYear.Year, Make = selectedMake.id };
                    }

                    RaisePropertyChanged("SelectedMake");

                    if (isLoadingVehicle)
                    {
                        return;
                    }

                    SelectedModel = null;
                    ResetTrims();
                    ResetColors();
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex,
                        Logger.CallerFullName(GetType()),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the Make")));
                }
            }
        }

        private VehicleModel selectedModel;
        /// <summary>
        /// Picking a model outside a load detaches the page from any stock vehicle through
        /// ResetVehicle. Then, when a year is set, it builds the TrimQuery, which fetches the
        /// trims.
        /// </summary>
        public VehicleModel SelectedModel
        {
            get { return selectedModel; }
            set
            {
                try
                {
                    selectedModel = value;

                    // This must run before the TrimQuery is built. BindVehicleTrims checks
                    // vehicle.Id and would otherwise reuse the trims of the previously loaded
                    // vehicle.
                    if (!isLoadingVehicle)
                    {
                        ResetVehicle();
                    }

                    if (SelectedYear != null && SelectedModel != null && selectedModel != null)
                    {
                        // Unlike the model query, the trim query carries the make's name and the
                        // model's name as text.
                        TrimQuery = new VehicleTrimQuery
                        {
                            Year = SelectedYear.Year,
                            Make = SelectedMake.Make,
                            Model = selectedModel.Model
                        };
                    }

                    RaisePropertyChanged("SelectedModel");

                    if (isLoadingVehicle)
                    {
                        return;
                    }

                    // Clearing the trim also runs the trim setter, which resets the colors when
                    // they are editable.
                    SelectedTrim = null;
                    ResetColors();
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex,
                        Logger.CallerFullName(GetType()),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the Make")));
                }
            }
        }

        private VehicleTrim selectedTrim;
        /// <summary>
        /// Only a trim with a non-empty Acode produces a ManufactureQuery, which fetches the colors
        /// and the MSRP. The placeholder trim from ResetTrims has an empty Acode, so selecting it
        /// fetches nothing.
        /// </summary>
        public VehicleTrim SelectedTrim
        {
            get { return selectedTrim; }
            set
            {
                try
                {
                    selectedTrim = value;

                    if (!string.IsNullOrEmpty(selectedTrim?.Acode))
                    {
                        ManufactureQuery = new VehicleManufactureDataQuery { Acode = selectedTrim.Acode };
                    }

                    RaisePropertyChanged("SelectedTrim");

                    if (isLoadingVehicle)
                    {
                        return;
                    }

                    // ResetColors itself decides whether locked colors may be cleared. See
                    // CanEditColors and VehicleHasChanged.
                    ResetColors();
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex,
                        Logger.CallerFullName(GetType()),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the Trim")));
                }
            }
        }

        private VehicleColors selectedInteriorColor;
        public VehicleColors SelectedInteriorColor
        {
            get { return selectedInteriorColor; }
            set
            {
                selectedInteriorColor = value;

                RaisePropertyChanged("SelectedInteriorColor");
            }
        }

        private VehicleColors selectedExteriorColor;
        public VehicleColors SelectedExteriorColor
        {
            get { return selectedExteriorColor; }
            set
            {
                selectedExteriorColor = value;

                RaisePropertyChanged("SelectedExteriorColor");
            }
        }

        /// <summary>
        /// False for a stock vehicle that has at least one non-damage photo. In that case the
        /// colors come from the vehicle record, and ResetColors, BindVehicleColors and the color
        /// checks in ValidateInput all leave them alone.
        /// </summary>
        private bool canEditColors = true;
        public bool CanEditColors
        {
            get { return canEditColors; }
            set
            {
                canEditColors = value;

                RaisePropertyChanged("CanEditColors");
            }
        }

        /// <summary>
        /// The four query properties chain the cascade. Each setter stores the query, notifies,
        /// and, unless a vehicle is loading, starts the Bind for the next list.
        /// </summary>
        private VehicleMakeQuery makeQuery;
        public VehicleMakeQuery MakeQuery
        {
            get { return makeQuery; }
            set
            {
                makeQuery = value;

                RaisePropertyChanged("MakeQuery");

                if (isLoadingVehicle)
                {
                    return;
                }

                // The Bind call is not awaited, so the setter returns before the makes arrive.
                // Makes is first emptied and then refilled when the request completes.
                if (makeQuery != null)
                {
                    BindVehicleMakes();
                }
            }
        }

        private VehicleModelQuery modelQuery;
        public VehicleModelQuery ModelQuery
        {
            get { return modelQuery; }
            set
            {
                modelQuery = value;

                RaisePropertyChanged("ModelQuery");

                if (isLoadingVehicle)
                {
                    return;
                }

                if (modelQuery != null)
                {
                    BindVehicleModels();
                }
            }
        }

        private VehicleTrimQuery trimQuery;
        public VehicleTrimQuery TrimQuery
        {
            get { return trimQuery; }
            set
            {
                trimQuery = value;

                RaisePropertyChanged("TrimQuery");

                if (isLoadingVehicle)
                {
                    return;
                }

                if (trimQuery != null)
                {
                    BindVehicleTrims();
                }
            }
        }

        private VehicleManufactureDataQuery manufactureQuery;
        /// <summary>
        /// Triggers BindVehicleColors, which also records the MSRP and the destination charge that
        /// NextClicked passes on.
        /// </summary>
        public VehicleManufactureDataQuery ManufactureQuery
        {
            get { return manufactureQuery; }
            set
            {
                manufactureQuery = value;

                RaisePropertyChanged("ManufactureQuery");

                if (isLoadingVehicle)
                {
                    return;
                }

                if (manufactureQuery != null)
                {
                    BindVehicleColors();
                }
            }
        }

        public override NavTypes SupportedNavigation => NavTypes.Next;

        private ExtendedCommand inventoryCommand;
        public ExtendedCommand InventoryCommand
        {
            get { return inventoryCommand; }
            set
            {
                inventoryCommand = value;
                RaisePropertyChanged("InventoryCommand");
            }
        }

        /// <summary>
        /// Counts only photos not flagged as damage, and gives 0 when the vehicle has no photo
        /// list. Example: 5 photos of which 2 are damage photos gives 3.
        /// </summary>
        private int photoCount => vehicle.VehiclePhotos?.Count(p => p.IsDamagePhoto == false) ?? 0;
        public override Steps Step => Steps.SelectVehicle;

        /// <summary>
        /// Endpoints are bound here by resource name. Trims come from the resource that includes
        /// the Acode, which the trim selection needs to fetch manufacture data.
        /// </summary>
        public SelectVehiclePageModel()
        {
            PageTitle = "Select Vehicle";

            vehicleEndpoint = ClientService.AppEndpoint<Vehicle>("Vehicles");
            yearsEndpoint = ClientService.AppEndpoint<VehicleYear>("VehicleYears");
            makesEndpoint = ClientService.AppEndpoint<VehicleMake>("VehicleMakes");
            modelsEndpoint = ClientService.AppEndpoint<VehicleModel>("VehicleModels");
            trimsEndpoint = ClientService.AppEndpoint<VehicleTrim>("VehicleTrimWithAcode");
            manufactureEndpoint = ClientService.AppEndpoint<VehicleManufactureData>("VehicleManufactureData");

            InventoryCommand = new ExtendedCommand(new Action(Inventory));
        }

        /// <summary>
        /// Returns false without touching any state if the base initialization fails. Otherwise it
        /// starts a new wizard context and fills in the user and company ids before any vehicle is
        /// loaded.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            if (await base.InitializeData(initData) == false)
            {
                return false;
            }

            WizardContextId = Guid.NewGuid();
            eBrochureData.UserId = ClientService.CurrentUser.CurrentUserId;

            // A company id of zero or less on the opportunity falls back to the current user's
            // child company.
            eBrochureData.CompanyId = Oppty.ChildCompanyId;
            if (eBrochureData.CompanyId <= 0)
            {
                eBrochureData.CompanyId = ClientService.CurrentUser.CurrentChildCompanyId;
            }

            // An opportunity that already names a sought vehicle is loaded and matched level by
            // level. Without one, only the year list is filled and the rest waits for the user's
            // choices.
            if (Oppty?.SoughtVehicle != null)
            {
                await LoadVehicle(Oppty.SoughtVehicle.Id, Oppty.SoughtVehicle.StockNumber, Oppty.SoughtVehicle.Vin);
            }
            else
            {
                await BindVehicleYears();
            }

            return true;
        }

        /// <summary>
        /// Accepts a ReturnArgs carrying a chosen inventory vehicle and loads it by id, stock
        /// number or VIN. Any other returned data leaves the selections unchanged, and true is
        /// always returned.
        /// </summary>
        public override async Task<bool> ReturnData(object returnedData)
        {
            await base.ReturnData(returnedData);

            var args = returnedData as ReturnArgs;
            if (args?.SelectedVehicle != null)
            {
                await LoadVehicle(args.SelectedVehicle.VehicleId, args.SelectedVehicle.StockNumber, args.SelectedVehicle.Vin);
            }

            return true;
        }

        /// <summary>
        /// Disposes and nulls the vehicle, every list, the command and every endpoint once, and
        /// only on an explicit dispose. The base class is disposed in every case.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    vehicle?.Dispose();
                    vehicle = null;

                    Years?.Dispose();
                    Years = null;

                    Makes?.Dispose();
                    Makes = null;

                    Models?.Dispose();
                    Models = null;

                    Trims?.Dispose();
                    Trims = null;

                    ExteriorColors?.Dispose();
                    ExteriorColors = null;

                    InteriorColors?.Dispose();
                    InteriorColors = null;

                    InventoryCommand = null;
                    vehicleEndpoint?.Dispose();
                    vehicleEndpoint = null;
                    yearsEndpoint?.Dispose();
                    yearsEndpoint = null;
                    makesEndpoint?.Dispose();
                    makesEndpoint = null;
                    modelsEndpoint?.Dispose();
                    modelsEndpoint = null;
                    trimsEndpoint?.Dispose();
                    trimsEndpoint = null;
                    manufactureEndpoint?.Dispose();
                    manufactureEndpoint = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills Years from the years endpoint. A failed or empty response is logged rather than
        /// thrown, which leaves the previous Years list in place.
        /// </summary>
        private async Task BindVehicleYears()
        {
            try
            {
                isLoadingData = true;
                var result = await yearsEndpoint.GetAsync();
                if (result?.Success != true || result.Results == null)
                {
                    throw new Exception("There was an unknown exception while trying to get the vehicle years.");
                }

                // Example: "1999" is dropped as below MIN_YEAR, "2015" is kept, and a non-numeric
                // year such as "N/A" is dropped because it does not parse.
                Years = result.Results.Where(y => int.TryParse(y.Year, out var parsedYear) && parsedYear >= MIN_YEAR).ToList();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the selected vehicle details")));
            }
            finally
            {
                isLoadingData = false;
            }
        }

        /// <summary>
        /// Empties Makes first, so a failed or skipped fetch leaves an empty list rather than makes
        /// from another year.
        /// </summary>
        private async Task BindVehicleMakes()
        {
            try
            {
                isLoadingData = true;
                Makes = new List<VehicleMake>();
                if (MakeQuery == null)
                {
                    return;
                }

                // The query is read from the property, so the caller must assign SelectedYear,
                // which builds MakeQuery, before calling this. LoadVehicle relies on that order.
                var result = await makesEndpoint.GetAsync(MakeQuery);
                if (result?.Success != true || result.Results == null)
                {
                    throw new Exception("There was an unknown exception while trying to get the vehicle makes.");
                }

                Makes = result.Results.ToList();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle makes")));
            }
            finally
            {
                isLoadingData = false;
            }
        }

        /// <summary>
        /// Same pattern as BindVehicleMakes: empty the list, fetch with ModelQuery, and log any
        /// failure.
        /// </summary>
        private async Task BindVehicleModels()
        {
            try
            {
                isLoadingData = true;
                Models = new List<VehicleModel>();
                if (ModelQuery == null)
                {
                    return;
                }

                var result = await modelsEndpoint.GetAsync(ModelQuery);
                if (result?.Success != true || result.Results == null)
                {
                    throw new Exception("There was an unknown exception while trying to get the vehicle models.");
                }

                Models = result.Results.ToList();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle models")));
            }
            finally
            {
                isLoadingData = false;
            }
        }

        /// <summary>
        /// Starts from the placeholder trim. A saved vehicle that carries its own trim list uses
        /// that list instead of calling the trims endpoint.
        /// </summary>
        private async Task BindVehicleTrims()
        {
            try
            {
                isLoadingData = true;
                ResetTrims();

                // ResetVehicle sets vehicle.Id to 0 when a model is picked by hand, so this branch
                // applies only to a vehicle fetched by LoadVehicle.
                if (vehicle.Id > 0 && vehicle.VehicleTrims?.Any() == true)
                {
                    Trims = vehicle.VehicleTrims;
                    return;
                }

                await BindTrimsBySelections();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle trims")));
            }
            finally
            {
                isLoadingData = false;
            }
        }

        /// <summary>
        /// Does nothing without a TrimQuery. Otherwise it replaces the placeholder list with the
        /// endpoint's trims and throws on a failed response, which the caller logs.
        /// </summary>
        private async Task BindTrimsBySelections()
        {
            if (TrimQuery == null)
            {
                return;
            }

            var result = await trimsEndpoint.GetAsync(TrimQuery);
            if (result?.Success != true || result.Results == null)
            {
                throw new Exception("There was an unknown exception while trying to get the vehicle trims.");
            }

            Trims = result.Results.ToList();
        }

        /// <summary>
        /// Fetches the manufacture data for the selected Acode. From it, this takes the MSRP, the
        /// destination charge and the interior and exterior color lists.
        /// </summary>
        private async Task BindVehicleColors()
        {
            try
            {
                // With locked colors, a trim change made by the user outside a load keeps the
                // vehicle's colors. During LoadVehicle the fetch still runs, so the lists can be
                // matched to the vehicle.
                if (!CanEditColors && !isLoadingVehicle)
                {
                    return;
                }

                isLoadingData = true;
                ResetColors();
                if (ManufactureQuery == null)
                {
                    return;
                }

                var result = await manufactureEndpoint.GetAsync(ManufactureQuery);
                if (result?.Success != true || result?.Result == null)
                {
                    throw new Exception("An unknown exception occurred while trying to get the vehicle colors.");
                }

                var data = result.Result;
                // These are overwritten only on a successful fetch. If the fetch fails, the values
                // from an earlier trim or vehicle remain for NextClicked.
                msrp = data.MSRP;
                destinationCharge = data.DestinationCharge;

                // A color is kept when its Type equals "Interior" or "Exterior" in any letter case
                // and it has a description. A missing color list yields an empty list.
                InteriorColors = data.VehicleColors?.FindAll(c => c.Type.Equals("Interior", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(c.Description)) ?? new List<VehicleColors>();

                ExteriorColors = data.VehicleColors?.FindAll(c => c.Type.Equals("Exterior", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(c.Description)) ?? new List<VehicleColors>();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle colors")));
            }
            finally
            {
                isLoadingData = false;
            }
        }

        /// <summary>
        /// Puts a single blank trim in the list and selects it. The selection goes through the
        /// SelectedTrim setter, so outside a load the colors are reset too.
        /// </summary>
        private void ResetTrims()
        {
            Trims = new List<VehicleTrim>
            {
                new VehicleTrim { Trim = string.Empty }
            };

            SelectedTrim = Trims.First();
        }

        /// <summary>
        /// Replaces both color lists with one blank entry each and selects it. This happens when
        /// the colors are editable, or when they are locked but the vehicle no longer matches the
        /// loaded one.
        /// </summary>
        private void ResetColors()
        {
            if (CanEditColors || VehicleHasChanged())
            {
                ExteriorColors = new List<VehicleColors>
                {
                    new VehicleColors { Description = string.Empty }
                };

                SelectedExteriorColor = ExteriorColors.First();

                InteriorColors = new List<VehicleColors>
                {
                    new VehicleColors { Description = string.Empty }
                };

                SelectedInteriorColor = InteriorColors.First();
            }
        }

        /// <summary>
        /// Opens the inventory page with this page's instance id as its previous context. The
        /// method is async void, so the command returns before navigation finishes.
        /// </summary>
        private async void Inventory()
        {
            var pageContext = new InventoryPageModel.PageContext
            {
                PreviousPage = Constants.PageTypes.EBrochure,
                PreviousPageContextId = InstanceID
            };

            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<InventoryPageModel, InventoryPageModel.PageContext>(pageContext));
        }

        /// <summary>
        /// Drops every link to the loaded stock vehicle and unlocks the colors. It also clears the
        /// eBrochure prices, so NextClicked can take a fresh internet price.
        /// </summary>
        private void ResetVehicle()
        {
            vehicle = new Vehicle();
            originalUniqueVehicle = null;
            StockNumber = null;
            vin = null;
            msrp = 0;
            destinationCharge = 0;
            CanEditColors = true;

            // With InternetPriceDisplay null, NextClicked copies the vehicle's internet price
            // again instead of keeping one from the earlier vehicle.
            eBrochureData.InternetPriceDisplay = null;
            eBrochureData.InternetPrice = eBrochureData.eBrochure.InternetPrice = 0;
            eBrochureData.Price = 0;
        }

        /// <summary>
        /// Fetches a vehicle by id, or else by stock number and VIN, and restores each selection
        /// level from it. It stops quietly at the first level whose list has no match. Every
        /// failure is logged, and isLoadingVehicle is always lowered afterwards.
        /// </summary>
        private async Task LoadVehicle(int? id, string stockNumber, string vin)
        {
            try
            {
                // For a null id, id > 0 is false, so only a null or non-positive id with an empty
                // stock number and an empty VIN reaches the throw.
                if (!(id > 0) && string.IsNullOrEmpty(stockNumber) && string.IsNullOrEmpty(vin))
                {
                    throw new Exception("The vehicle does not have id, stock number or vin. Consequently, the details cannot be retrieved.");
                }

                // From here on the setters skip their automatic binds and resets. The awaited Bind
                // calls below fill each list in order instead.
                isLoadingVehicle = true;

                DefaultResponse<Vehicle> vehicleResult = null;
                // An id takes priority. Stock number and VIN are sent only when there is no
                // positive id.
                if (id > 0)
                {
                    vehicleResult = await vehicleEndpoint.GetAsync(id);
                }
                else
                {
                    vehicleResult = await vehicleEndpoint.GetAsync(new VehicleQuery 
                    { 
                        StockNumber = stockNumber,
                        Vin = vin
                    }); 
                }

                if (vehicleResult?.Success != true || vehicleResult?.Result == null)
                {
                    throw new Exception("An unknown exception occurred while trying to get the vehicle details.");
                }

                vehicle = vehicleResult.Result;
                // This snapshot is taken before any selection changes, so VehicleHasChanged
                // reports false only while the vehicle still matches what was loaded.
                originalUniqueVehicle = UniqueVehicle.CreateFrom(vehicle);
                // The fetched record's values win. The passed-in stock number and VIN are used
                // only when the record's own values are empty.
                StockNumber = StringUtility.IsNullOrEmptyCoalescing(vehicle.StockNumber, stockNumber);
                this.vin = StringUtility.IsNullOrEmptyCoalescing(vehicle.Vin, vin);
                // Example: stock number "A123" with 3 non-damage photos locks the colors, while an
                // empty stock number or 0 photos leaves them editable.
                CanEditColors = string.IsNullOrEmpty(StockNumber) || photoCount == 0;

                // The lists are cleared before the first await, so the view does not show the
                // previous vehicle's choices while the new ones are fetched.
                Years = new List<VehicleYear>();
                Makes = new List<VehicleMake>();
                Models = new List<VehicleModel>();
                Trims = new List<VehicleTrim>();
                ExteriorColors = new List<VehicleColors>();
                InteriorColors = new List<VehicleColors>();

                await BindVehicleYears();
                // Years are matched as strings against the vehicle's numeric year, ignoring case.
                // A vehicle older than MIN_YEAR finds no match, and the load stops with only Years
                // filled.
                SelectedYear = Years.FirstOrDefault(y => y.Year?.Equals(vehicle.Year?.ToString(), StringComparison.OrdinalIgnoreCase) == true);
                if (SelectedYear == null)
                {
                    return;
                }

                await BindVehicleMakes();
                SelectedMake = Makes.FirstOrDefault(m => m.Make?.Equals(vehicle.Make, StringComparison.OrdinalIgnoreCase) == true);
                if (SelectedMake == null)
                {
                    return;
                }

                await BindVehicleModels();
                SelectedModel = Models.FirstOrDefault(m => m.Model?.Equals(vehicle.Model, StringComparison.OrdinalIgnoreCase) == true);
                if (SelectedModel == null)
                {
                    return;
                }

                await BindVehicleTrims();
                SelectedTrim = Trims.FirstOrDefault(t => t.Trim?.Equals(vehicle.Trim, StringComparison.OrdinalIgnoreCase) == true);
                // With locked colors, the load carries on even when no trim matches, so the
                // vehicle's own colors can still be shown.
                if (SelectedTrim == null && CanEditColors)
                {
                    return;
                }

                await BindVehicleColors();
                var defaultInteriorColor = InteriorColors.FirstOrDefault(c => c.Description?.Equals(vehicle.InteriorColor, StringComparison.OrdinalIgnoreCase) == true);
                var defaultExteriorColor = ExteriorColors.FirstOrDefault(c => c.Description?.Equals(vehicle.ExteriorColor, StringComparison.OrdinalIgnoreCase) == true);
                // With locked colors, a vehicle color missing from the fetched list replaces the
                // whole list with a single entry holding the vehicle's color. If the vehicle has
                // no color, that entry is "Unknown".
                if (!CanEditColors)
                {
                    if (string.IsNullOrEmpty(defaultInteriorColor?.Description))
                    {
                        var unknownColors = new List<VehicleColors>();
                        vehicle.InteriorColor = StringUtility.IsNullOrEmptyCoalescing(vehicle.InteriorColor, "Unknown");
                        unknownColors.Add(new VehicleColors { Description = vehicle.InteriorColor });
                        InteriorColors = unknownColors;
                    }

                    if (string.IsNullOrEmpty(defaultExteriorColor?.Description))
                    {
                        var unknownColors = new List<VehicleColors>();
                        vehicle.ExteriorColor = StringUtility.IsNullOrEmptyCoalescing(vehicle.ExteriorColor, "Unknown");
                        unknownColors.Add(new VehicleColors { Description = vehicle.ExteriorColor });
                        ExteriorColors = unknownColors;
                    }
                }

                // Selects the entries matching the vehicle's colors, which for locked colors are
                // now always in the lists. For editable colors, no match leaves the selection
                // null.
                SelectedInteriorColor = InteriorColors.FirstOrDefault(c => c.Description?.Equals(vehicle.InteriorColor, StringComparison.OrdinalIgnoreCase) == true);
                SelectedExteriorColor = ExteriorColors.FirstOrDefault(c => c.Description?.Equals(vehicle.ExteriorColor, StringComparison.OrdinalIgnoreCase) == true);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex,
                    Logger.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle details")));
            }
            finally
            {
                isLoadingVehicle = false;
            }
        }

        /// <summary>
        /// Compares the current vehicle's Id, Year, Make and Model with the loaded snapshot,
        /// through their JSON forms and ignoring case. It reports a change when there is no
        /// snapshot or a load is running.
        /// </summary>
        private bool VehicleHasChanged()
        {
            if (originalUniqueVehicle == null || isLoadingVehicle)
            {
                return true;
            }

            var uniqueVehicle = UniqueVehicle.CreateFrom(vehicle);
            var serializedUniqueVehicle = JsonConvert.SerializeObject(uniqueVehicle);

            // Because the comparison ignores case, "Ford" and "FORD" count as unchanged.
            return !JsonConvert.SerializeObject(originalUniqueVehicle).Equals(serializedUniqueVehicle, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks the selections in cascade order and shows one alert for the first problem. It
        /// returns true only when every required level, and the editable colors, are set.
        /// </summary>
        private bool ValidateInput()
        {
            var title = "User Input Validation";
            var noImageMessage = "There are currently no photos for this vehicle therefore the eBrochure cannot be created.";
            if (SelectedYear == null)
            {
                DisplayAlert(title, "Please select a Year for the vehicle.");
                return false;
            }
            else if (SelectedMake == null)
            {
                DisplayAlert(title, "Please select a Make for the vehicle.");
                return false;
            }
            else if (SelectedModel == null)
            {
                DisplayAlert(title, "Please select a Model for the vehicle.");
                return false;
            }

            // An empty trim list gets a message naming the year, make and model. A non-empty list
            // gets a plain request to choose a trim.
            if (SelectedTrim == null)
            {
                var modelSpecification = $"{SelectedYear.Year} {SelectedMake.Make} {SelectedModel.Model}";
                if (Trims.Count == 0)
                {
                    DisplayAlert(title, $"There are no Trim options available for a {modelSpecification}. Please select a different vehicle or contact support.");
                }
                else
                {
                    DisplayAlert(title, "Please select a Trim for the vehicle.");
                }

                return false;
            }
            else if (string.IsNullOrEmpty(SelectedTrim.Acode) || "NoACode".Equals(SelectedTrim.Acode, StringComparison.OrdinalIgnoreCase))
            {
                // A trim with no usable Acode cannot supply manufacture data, so the eBrochure
                // then needs a stock vehicle that has at least one non-damage photo. The blank
                // placeholder trim lands here too.
                if (string.IsNullOrEmpty(StockNumber))
                {
                    DisplayAlert(title, noImageMessage);
                    return false;
                }
                else if (this.photoCount <= 0)
                {
                    DisplayAlert(title, noImageMessage);
                    return false;
                }
            }

            // Locked colors come from the vehicle and are not checked. Editable colors are
            // required only when their list has entries.
            if (!CanEditColors)
            {
                return true;
            }
            else if (SelectedExteriorColor == null && ExteriorColors.Count > 0)
            {
                DisplayAlert(title, "Please select an Exterior Color for the vehicle.");
                return false;
            }
            else if (SelectedInteriorColor == null && InteriorColors.Count > 0)
            {
                DisplayAlert(title, "Please select an Interior Color for the vehicle.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ignored while any list is loading or when validation fails. Otherwise it copies the
        /// selections, prices and photo flags into eBrochureData and pushes the options page with
        /// the shared wizard context.
        /// </summary>
        public override async void NextClicked()
        {
            if (isLoadingData)
            {
                return;
            }

            if (!ValidateInput())
            {
                return;
            }

            eBrochureData.eBrochure.CompanyId = eBrochureData.CompanyId;
            eBrochureData.VehicleId = eBrochureData.eBrochure.VehicleId = vehicle.Id;
            eBrochureData.VehicleCompanyId = vehicle.CompanyId;
            eBrochureData.Vin = eBrochureData.eBrochure.Vin =  vin;
            eBrochureData.StockNumber = StockNumber;
            eBrochureData.NewUsed = vehicle.NewUsedDemo;
            eBrochureData.Year = SelectedYear.Year;
            eBrochureData.Make = SelectedMake.Make;
            eBrochureData.Model = SelectedModel.Model;
            eBrochureData.eBrochure.Acode = SelectedTrim.Acode;
            eBrochureData.Trim = SelectedTrim.Trim;

            eBrochureData.ExteriorColor = SelectedExteriorColor?.Description;
            eBrochureData.eBrochure.ExteriorColorId = SelectedExteriorColor?.Id?.ToString();
            eBrochureData.eBrochure.ExteriorColor = SelectedExteriorColor;

            eBrochureData.InteriorColor = SelectedInteriorColor?.Description;
            eBrochureData.eBrochure.InteriorColorId = SelectedInteriorColor?.Id?.ToString();
            eBrochureData.eBrochure.InteriorColor = SelectedInteriorColor;

            eBrochureData.MSRP = msrp;
            // The vehicle's internet price is used only when it is positive and no display price
            // is set yet, so a price already held in eBrochureData is kept.
            if (vehicle.InternetPrice > 0 && !eBrochureData.InternetPriceDisplay.HasValue)
            {
                eBrochureData.InternetPriceDisplay = vehicle.InternetPrice;
                eBrochureData.InternetPrice = eBrochureData.eBrochure.InternetPrice = eBrochureData.InternetPriceDisplay.Value;
            }

            // The cast to int drops any fraction. For example, an internet price of 19999.99
            // becomes 19999.
            eBrochureData.Price = (int)eBrochureData.InternetPrice;
            eBrochureData.DestinationCharge = eBrochureData.eBrochure.DestinationCharge = destinationCharge;

            eBrochureData.PhotoCount = photoCount;
            // The vehicle's own photos are used only for a stock vehicle that has at least one
            // non-damage photo. Without a VIN, the eBrochure is flagged as having no inventory
            // image.
            eBrochureData.eBrochure.UseVehiclePhoto = !string.IsNullOrEmpty(StockNumber) && photoCount > 0;
            eBrochureData.NoInventoryImage = string.IsNullOrEmpty(eBrochureData.Vin);
            eBrochureData.UseStockVehicle = !string.IsNullOrEmpty(StockNumber) && vehicle.Id > 0;

            var initArgs = new InitArgs
            {
                WizardContextId = WizardContextId,
                eBrochureData = eBrochureData,
                Customer = Customer,
                Oppty = Oppty
            };
            // The same eBrochureData instance is passed on, so later steps see and change what was
            // set here.
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VehicleOptionsPageModel, InitArgs>(initArgs));
        }

        /// <summary>
        /// The shape ReturnData expects. A null SelectedVehicle leaves the page unchanged.
        /// </summary>
        public class ReturnArgs
        {
            public InventorySearchTrimmed SelectedVehicle { get; set; }
        }

        /// <summary>
        /// Holds just the four fields that identify a vehicle for VehicleHasChanged. Other changes,
        /// such as colors or prices, do not count as a change.
        /// </summary>
        public class UniqueVehicle
        {
            public int? Id { get; set; }
            public int? Year { get; set; }
            public string Make { get; set; }
            public string Model { get; set; }

            /// <summary>
            /// Copies the four fields from the given vehicle.
            /// </summary>
            public static UniqueVehicle CreateFrom(Vehicle vehicle)
            {
                return new UniqueVehicle
                {
                    Id = vehicle.Id,
                    Year = vehicle.Year,
                    Make = vehicle.Make,
                    Model = vehicle.Model
                };
            }
        }
    }
}
