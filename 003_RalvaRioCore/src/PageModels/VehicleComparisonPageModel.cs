/*
 * Drives a screen that compares several vehicles side by side. Each column is a nested view model
 * that lets the user pick year, make, model and trim from cascading server lists, then loads full
 * manufacture data and photo galleries for the chosen trim. The page model owns the
 * SelectedVehicles collection and fills it in InitializeData, either with one loaded column per
 * trim ID in an array or with three empty columns. Each column is built by the async Init factory
 * and leans on the page model for ClientService endpoints, CoreMethods alerts, logging, and the
 * IsInitialized and IsLoadingData flags. Picker commands run as a chain: a year change loads
 * makes, a make change loads models, a model change loads trims, and the add command fetches the
 * vehicle for the selected trim.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Plugin.DeviceInfo;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Page model holding the comparison columns. The order of SelectedVehicles sets each column's
    /// header number, and its IsInitialized flag is read by every column's ShowPhotos on Android.
    /// </summary>
    public class VehicleComparisonPageModel : DataAwarePageModel
    {
        #region VehicleComparisonViewModel Class

        /// <summary>
        /// One comparison column with its own cascading pickers, loaded vehicle and photo gallery.
        /// Build it only through Init, since the constructor is private and the year list must be
        /// fetched asynchronously before the column is usable.
        /// </summary>
        public class VehicleComparisonViewModel : LightViewModel
        {
            #region Private Values

            /// <summary>
            /// Back reference used for endpoints, alerts, logging, the loading flag and header
            /// numbering. It is set in the constructor and nulled in Dispose.
            /// </summary>
            private VehicleComparisonPageModel pageModel;

            /// <summary>
            /// Index into Gallery shown by the carousel. The navigation handlers keep it between 0
            /// and the gallery count minus one, and every filter change resets it to 0.
            /// </summary>
            private int selectedGalleryItemPosition;
            private string selectedGalleryFilter;

            private SmartCollection<string> gallery;

            private ICommand gallerySelectionCommand;
            private ICommand nextGalleryItemCommand;
            private ICommand previousGalleryItemCommand;

            /// <summary>
            /// Enable flags for the four pickers. Each is turned off while its list is being
            /// fetched and turned back on afterward, so the user cannot pick from a list that is
            /// still loading.
            /// </summary>
            private bool yearsEnabled;
            private bool makesEnabled;
            private bool modelsEnabled;
            private bool trimsEnabled;

            /// <summary>
            /// True while the year/make/model/trim pickers are shown instead of the loaded vehicle.
            /// It starts true and is set false once a vehicle fetch completes.
            /// </summary>
            private bool displayVehicleSelection;

            private VehicleManufactureData selectedVehicle;

            // VEHICLE SPECIFICS
            private SmartCollection<VehicleYear> years;
            private SmartCollection<VehicleMake> makes;
            private SmartCollection<VehicleModel> models;
            private SmartCollection<VehicleTrim> trims;

            private VehicleYear selectedYear;
            private VehicleMake selectedMake;
            private VehicleModel selectedModel;
            private VehicleTrim selectedTrim;

            // ENDPOINTS
            private IEndpointService<VehicleManufactureData> vehiclesComparisonEndpoint;
            /// <summary>
            /// Each column creates its own endpoint instances from named app endpoints and disposes
            /// them with the column. The comparison endpoint above returns one
            /// VehicleManufactureData per trim, while these return option lists.
            /// </summary>
            private IEndpointService<VehicleYear> vehicleYearsEndpoint;
            private IEndpointService<VehicleMake> vehicleMakesEndpoint;
            private IEndpointService<VehicleModel> vehicleModelsEndpoint;
            private IEndpointService<VehicleTrim> vehicleTrimsEndpoint;

            #endregion

            #region Public Properties

            /// <summary>
            /// Bound to the exterior/interior toggle. Its string parameter becomes
            /// SelectedGalleryFilter.
            /// </summary>
            public ICommand GallerySelectionCommand
            {
                get { return gallerySelectionCommand; }

                set
                {
                    gallerySelectionCommand = value;
                    RaisePropertyChanged(() => GallerySelectionCommand);
                }
            }

            /// <summary>
            /// Wrap-around carousel navigation, handled by NextGalleryItemClicked and
            /// PreviousGalleryItemClicked.
            /// </summary>
            public ICommand NextGalleryItemCommand
            {
                get { return nextGalleryItemCommand; }

                set
                {
                    nextGalleryItemCommand = value;
                    RaisePropertyChanged(() => NextGalleryItemCommand);
                }
            }

            public ICommand PreviousGalleryItemCommand
            {
                get { return previousGalleryItemCommand; }

                set
                {
                    previousGalleryItemCommand = value;
                    RaisePropertyChanged(() => PreviousGalleryItemCommand);
                }
            }

            public int SelectedGalleryItemPosition
            {
                get { return selectedGalleryItemPosition; }
                set
                {
                    selectedGalleryItemPosition = value;
                    NotifyPropertyChanged(nameof(SelectedGalleryItemPosition));
                }
            }

            /// <summary>
            /// Setting this rebuilds Gallery from the loaded vehicle's photo URLs. "Exterior" and
            /// "Interior" pick the matching list, and any other value leaves Gallery as it was. If
            /// no vehicle is loaded or the chosen URL list is null, the previous Gallery also
            /// stays.
            /// </summary>
            public string SelectedGalleryFilter
            {
                get { return selectedGalleryFilter; }
                set
                {
                    selectedGalleryFilter = value;

                    if (selectedGalleryFilter == "Exterior")
                    {
                        if (SelectedVehicle != null && SelectedVehicle.ExteriorPhotoUrls != null)
                        {
                            // A new collection is assigned rather than refilled, so the Gallery
                            // setter raises the change the carousel binds to.
                            Gallery = new SmartCollection<string>(SelectedVehicle.ExteriorPhotoUrls);
                        }
                    }
                    else if (selectedGalleryFilter == "Interior")
                    {
                        if (SelectedVehicle != null && SelectedVehicle.InteriorPhotoUrls != null)
                        {
                            Gallery = new SmartCollection<string>(SelectedVehicle.InteriorPhotoUrls);
                        }
                    }

                    // Reset on every filter change, even when Gallery was not replaced, so a
                    // position from a previous list is not carried into a shorter one.
                    SelectedGalleryItemPosition = 0;

                    NotifyPropertyChanged(nameof(SelectedGalleryFilter));
                }
            }

            public bool YearsEnabled
            {
                get
                {
                    return this.yearsEnabled;
                }
                set
                {
                    this.yearsEnabled = value;
                    NotifyPropertyChanged(nameof(YearsEnabled));
                }
            }

            public bool MakesEnabled
            {
                get
                {
                    return this.makesEnabled;
                }
                set
                {
                    this.makesEnabled = value;
                    NotifyPropertyChanged(nameof(MakesEnabled));
                }
            }

            public bool ModelsEnabled
            {
                get
                {
                    return this.modelsEnabled;
                }
                set
                {
                    this.modelsEnabled = value;
                    NotifyPropertyChanged(nameof(ModelsEnabled));
                }
            }

            public bool TrimsEnabled
            {
                get
                {
                    return this.trimsEnabled;
                }
                set
                {
                    this.trimsEnabled = value;
                    NotifyPropertyChanged(nameof(TrimsEnabled));
                }
            }

            /// <summary>
            /// Photo URLs currently shown. SelectedGalleryFilter replaces the collection as a
            /// whole, and Dispose disposes it and nulls it.
            /// </summary>
            public SmartCollection<string> Gallery
            {
                get
                {
                    return gallery;
                }
                set
                {
                    gallery = value;
                    NotifyPropertyChanged(nameof(Gallery));
                }
            }

            /// <summary>
            /// Computed on each read from the column's position in the page's SelectedVehicles, so
            /// the second column reads "Vehicle 2". The result depends on the page reference and on
            /// the order in which columns were added.
            /// </summary>
            public string VehicleHeaderTitleLabel
            {
                get
                {
                    var itemIndex = this.pageModel.SelectedVehicles.IndexOf(this);
                    return $"Vehicle {itemIndex + 1}";
                }
            }

            /// <summary>
            /// Empty until a vehicle is loaded. A null Make falls back to the literal "Make", so
            /// such a vehicle reads as its year followed by "Make".
            /// </summary>
            public string VehicleHeaderVehicleNameLabel
            {
                get
                {
                    if (SelectedVehicle == null)
                        return string.Empty;

                    return $"{SelectedVehicle.Year} {(SelectedVehicle.Make != null ? SelectedVehicle.Make : "Make")}";
                }
            }

            /// <summary>
            /// Null Model and TrimDesc fall back to "Model" and "Trim". VarDesc is interpolated as
            /// is, so a null VarDesc leaves a trailing space.
            /// </summary>
            public string VehicleHeaderVehicleDescLabel
            {
                get
                {
                    if (SelectedVehicle == null)
                        return string.Empty;

                    return $"{(SelectedVehicle.Model != null ? SelectedVehicle.Model : "Model")} {(SelectedVehicle.TrimDesc != null ? SelectedVehicle.TrimDesc : "Trim")} {SelectedVehicle.VarDesc}";
                }
            }

            public bool SelectedVehicleLoaded
            {
                get
                {
                    return SelectedVehicle != null;
                }
            }

            /// <summary>
            /// On Android, photos are forced visible while the page's IsInitialized is false, and
            /// after that they follow SelectedVehicleLoaded. Other platforms only follow
            /// SelectedVehicleLoaded. With no page reference, the null-conditional comparison
            /// yields false, so the getter falls through to SelectedVehicleLoaded.
            /// </summary>
            public bool ShowPhotos
            {
                get
                {
                    if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
                    {
                        if (this.pageModel?.IsInitialized == false)
                            return true;
                        else
                            return SelectedVehicleLoaded;
                    }
                    else
                        return SelectedVehicleLoaded;
                }
            }

            public bool DisplayVehicleSelection
            {
                get
                {
                    return this.displayVehicleSelection;
                }
                set
                {
                    this.displayVehicleSelection = value;
                    NotifyPropertyChanged(nameof(DisplayVehicleSelection));
                }
            }

            /// <summary>
            /// Raises every property derived from the vehicle, including Gallery and
            /// SelectedGalleryItemPosition, but does not rebuild Gallery itself. Callers set
            /// SelectedGalleryFilter afterward to load the new vehicle's photos, as Init and the
            /// add handler do.
            /// </summary>
            public VehicleManufactureData SelectedVehicle
            {
                get
                {
                    return this.selectedVehicle;
                }
                set
                {
                    this.selectedVehicle = value;
                    NotifyPropertyChanged($"{nameof(SelectedVehicle)}");
                    NotifyPropertyChanged($"{nameof(SelectedVehicleLoaded)}");
                    NotifyPropertyChanged($"{nameof(ShowPhotos)}");

                    NotifyPropertyChanged(nameof(VehicleHeaderVehicleNameLabel));
                    NotifyPropertyChanged(nameof(VehicleHeaderVehicleDescLabel));

                    NotifyPropertyChanged($"{nameof(Gallery)}");
                    NotifyPropertyChanged($"{nameof(SelectedGalleryItemPosition)}");
                }
            }

            /// <summary>
            /// Option lists for the cascading pickers. The Bind methods clear and refill these same
            /// instances, then raise the property change themselves.
            /// </summary>
            public SmartCollection<VehicleYear> Years
            {
                get { return years; }
                set
                {
                    years = value;
                    NotifyPropertyChanged(nameof(Years));
                }
            }

            public SmartCollection<VehicleMake> Makes
            {
                get
                {
                    return makes;
                }
                set
                {
                    makes = value;
                    NotifyPropertyChanged(nameof(Makes));
                }
            }

            public SmartCollection<VehicleModel> Models
            {
                get
                {
                    return models;
                }
                set
                {
                    models = value;
                    NotifyPropertyChanged(nameof(Models));
                }
            }

            public SmartCollection<VehicleTrim> Trims
            {
                get { return trims; }
                set
                {
                    trims = value;
                    NotifyPropertyChanged(nameof(Trims));
                }
            }

            /// <summary>
            /// Picker selections. Setting one only raises its change; loading the next list is left
            /// to YearSelectedCommand, MakeSelectedCommand and ModelSelectedCommand.
            /// </summary>
            public VehicleYear SelectedYear
            {
                get { return selectedYear; }
                set
                {
                    selectedYear = value;
                    NotifyPropertyChanged(nameof(SelectedYear));
                }
            }

            public VehicleMake SelectedMake
            {
                get { return selectedMake; }
                set
                {
                    selectedMake = value;
                    NotifyPropertyChanged(nameof(SelectedMake));
                }
            }

            public VehicleModel SelectedModel
            {
                get { return selectedModel; }
                set
                {
                    selectedModel = value;
                    NotifyPropertyChanged(nameof(SelectedModel));
                }
            }

            public VehicleTrim SelectedTrim
            {
                get { return selectedTrim; }
                set
                {
                    selectedTrim = value;
                    NotifyPropertyChanged(nameof(SelectedTrim));
                }
            }

            /// <summary>
            /// Async factory for a column. It creates the column, loads the year list with the year
            /// picker disabled and, when trimID is given, fetches that trim's vehicle and hides the
            /// pickers. It then raises the header and loaded properties and selects the exterior
            /// gallery, which builds Gallery from the vehicle's exterior photos when one was
            /// loaded. Without trimID, the column starts with pickers shown and an empty gallery.
            /// </summary>
            public static async Task<VehicleComparisonViewModel> Init(VehicleComparisonPageModel pageModel, int? trimID = null)
            {
                var VehicleCompareItem = new VehicleComparisonViewModel(pageModel);

                VehicleCompareItem.YearsEnabled = false;
                await VehicleCompareItem.BindVehicleYears();
                // Enabled even if the year fetch failed or threw, since BindVehicleYears handles
                // its own errors and returns normally.
                VehicleCompareItem.YearsEnabled = true;

                if (trimID != null)
                {
                    // GetVehicleComparison returns null on a failed or throwing request, which
                    // leaves SelectedVehicle null and SelectedVehicleLoaded false.
                    VehicleCompareItem.SelectedVehicle = await VehicleCompareItem.GetVehicleComparison(trimID.Value);
                    VehicleCompareItem.DisplayVehicleSelection = false;
                }

                VehicleCompareItem.NotifyPropertyChanged(nameof(SelectedVehicleLoaded));

                VehicleCompareItem.NotifyPropertyChanged(nameof(VehicleHeaderVehicleNameLabel));
                VehicleCompareItem.NotifyPropertyChanged(nameof(VehicleHeaderVehicleDescLabel));

                // Must run after SelectedVehicle is set, because the filter setter reads
                // SelectedVehicle to build Gallery.
                VehicleCompareItem.SelectedGalleryFilter = "Exterior";
                VehicleCompareItem.SelectedGalleryItemPosition = 0;

                return VehicleCompareItem;
            }

            #endregion

            #region Constructors/Destructors

            /// <summary>
            /// Requires a non-null page model, because the endpoints are created from its
            /// ClientService. Loading a vehicle by trim is done in Init, not here.
            /// </summary>
            private VehicleComparisonViewModel(VehicleComparisonPageModel pageModel, int? trimID = null)
            {
                this.pageModel = pageModel;

                DisplayVehicleSelection = true;
                Years = new SmartCollection<VehicleYear>();
                Makes = new SmartCollection<VehicleMake>();
                this.Models = new SmartCollection<VehicleModel>();
                Trims = new SmartCollection<VehicleTrim>();

                // Five endpoint instances are created per column and are released in this column's
                // Dispose.
                vehiclesComparisonEndpoint = this.pageModel.ClientService.AppEndpoint<VehicleManufactureData>("VehicleManufactureData");
                vehicleYearsEndpoint = this.pageModel.ClientService.AppEndpoint<VehicleYear>("VehicleYears");
                vehicleMakesEndpoint = this.pageModel.ClientService.AppEndpoint<VehicleMake>("VehicleMakes");
                vehicleModelsEndpoint = this.pageModel.ClientService.AppEndpoint<VehicleModel>("VehicleModels");
                vehicleTrimsEndpoint = this.pageModel.ClientService.AppEndpoint<VehicleTrim>("VehicleTrims");

                // The picker commands carry no parameter; their handlers read the Selected
                // properties instead.
                AddButtonClickedCommand = new ExtendedCommand(AddButtonClickedHandler);
                ChangeButtonClickedCommand = new ExtendedCommand(ChangeButtonClickedHandler);
                YearSelectedCommand = new ExtendedCommand(YearChanged);
                MakeSelectedCommand = new ExtendedCommand(MakeChanged);
                ModelSelectedCommand = new ExtendedCommand(ModelChanged);

                PreviousGalleryItemCommand = new ExtendedCommand(PreviousGalleryItemClicked);
                NextGalleryItemCommand = new ExtendedCommand(NextGalleryItemClicked);

                GallerySelectionCommand = new Command<string>(GalleryClicked);
                // Starts empty so the carousel and the navigation handlers have a collection
                // before any vehicle is loaded.
                Gallery = new SmartCollection<string>();
            }

            /// <summary>
            /// Cleanup runs once, guarded by IsDisposed, and only when disposing is true.
            /// Collections and endpoints are disposed then nulled, selections and commands are
            /// nulled, and the page back reference is dropped last. The base disposal runs in every
            /// case.
            /// </summary>
            public override void Dispose(bool disposing)
            {
                if (!IsDisposed)
                {
                    if (disposing)
                    {
                        Gallery.Dispose();
                        Gallery = null;

                        SelectedYear = null;
                        SelectedMake = null;
                        SelectedModel = null;

                        SelectedVehicle = null;

                        SelectedTrim = null;

                        Years?.Dispose();
                        Years = null;

                        Makes?.Dispose();
                        Makes = null;

                        Models?.Dispose();
                        Models = null;

                        Trims?.Dispose();
                        Trims = null;

                        GallerySelectionCommand = null;

                        NextGalleryItemCommand = null;
                        PreviousGalleryItemCommand = null;

                        AddButtonClickedCommand = null;
                        YearSelectedCommand = null;
                        MakeSelectedCommand = null;
                        ModelSelectedCommand = null;

                        vehiclesComparisonEndpoint?.Dispose();
                        vehiclesComparisonEndpoint = null;

                        vehicleYearsEndpoint?.Dispose();
                        vehicleYearsEndpoint = null;

                        vehicleMakesEndpoint?.Dispose();
                        vehicleMakesEndpoint = null;

                        vehicleModelsEndpoint?.Dispose();
                        vehicleModelsEndpoint = null;

                        vehicleTrimsEndpoint?.Dispose();
                        vehicleTrimsEndpoint = null;

                        this.pageModel = null;
                    }
                }

                base.Dispose(disposing);
            }

            #endregion

            /// <summary>
            /// Returns the column to picker mode by dropping the year and the loaded vehicle. The
            /// option lists and the make, model and trim selections are left as they are, and
            /// Gallery keeps its last photos until the next filter change.
            /// </summary>
            public void Clear()
            {
                SelectedYear = null;
                SelectedVehicle = null;
                DisplayVehicleSelection = true;
            }

            #region Gallery Functionality

            /// <summary>
            /// Steps back one photo, wrapping from the first to the last. With 5 photos, position 0
            /// becomes 4 and position 3 becomes 2. Does nothing for a null or empty gallery.
            /// </summary>
            private void PreviousGalleryItemClicked()
            {
                if (Gallery == null || Gallery.Count() == 0)
                    return;

                // If on first then reset to the end of the gallery
                if (SelectedGalleryItemPosition == 0)
                {
                    SelectedGalleryItemPosition = Gallery.Count() - 1;
                }
                else
                    SelectedGalleryItemPosition--;
            }

            /// <summary>
            /// Steps forward with wrap-around. With 5 photos, position 4 goes back to 0 and
            /// position 1 becomes 2. Does nothing for a null or empty gallery.
            /// </summary>
            private void NextGalleryItemClicked()
            {
                if (Gallery == null || Gallery.Count() == 0)
                    return;

                // If on last then reset to the beginning of the gallery
                if (SelectedGalleryItemPosition == Gallery.Count() - 1)
                {
                    SelectedGalleryItemPosition = 0;
                }
                else
                    SelectedGalleryItemPosition++;
            }

            /// <summary>
            /// The parameter comes from the bound command. Any value other than "Exterior" or
            /// "Interior" only resets the position.
            /// </summary>
            private void GalleryClicked(string selectedGallery)
            {
                SelectedGalleryFilter = selectedGallery;
            }

            #endregion

            #region Add/Change Commands

            public ICommand AddButtonClickedCommand
            {
                get
                {
                    return addButtonClickedCommand;
                }
                set
                {
                    addButtonClickedCommand = value;
                    RaisePropertyChanged(() => AddButtonClickedCommand);
                }
            }

            /// <summary>
            /// Loads the vehicle for the selected trim and switches the column to vehicle view. The
            /// page's IsLoadingData flag is raised around the fetch. As an async void command
            /// handler, exceptions after the first await are not returned to the command that
            /// invoked it.
            /// </summary>
            private async void AddButtonClickedHandler()
            {
                // Stops with an alert when no trim is chosen, so the SelectedTrim dereference
                // below is only reached with a trim set.
                if (await ValidateTrimSelection() == false)
                    return;

                pageModel.IsLoadingData = true;

                // Get comparison for the selected trim
                SelectedVehicle = await GetVehicleComparison(SelectedTrim.id.Value);

                // Set after SelectedVehicle so the filter setter builds Gallery from the new
                // vehicle's exterior photos and resets the position to 0.
                SelectedGalleryFilter = "Exterior";
                SelectedGalleryItemPosition = 0;

                // Hides the pickers once the fetch completes. After a failed fetch,
                // SelectedVehicle is null at this point.
                DisplayVehicleSelection = false;

                NotifyPropertyChanged(nameof(SelectedVehicleLoaded));

                pageModel.IsLoadingData = false;
            }

            private ICommand addButtonClickedCommand;

            public ICommand ChangeButtonClickedCommand
            {
                get
                {
                    return changeButtonClickedCommand;
                }
                set
                {
                    changeButtonClickedCommand = value;
                    RaisePropertyChanged(() => ChangeButtonClickedCommand);
                }
            }

            private ICommand changeButtonClickedCommand;

            /// <summary>
            /// Only reopens the pickers. The loaded vehicle and gallery stay until a new trim is
            /// added or Clear runs.
            /// </summary>
            private void ChangeButtonClickedHandler()
            {
                DisplayVehicleSelection = true;
            }

            /// <summary>
            /// Shows an alert and returns false when no trim is selected. Only the trim is checked,
            /// not the year, make or model.
            /// </summary>
            private async Task<bool> ValidateTrimSelection()
            {
                if (SelectedTrim == null)
                {
                    await this.pageModel.CoreMethods.DisplayAlert("Missing or Incorrect Data", "Please check that Vehicle informations are selected", "OK");
                    return false;
                }

                return true;
            }


            #endregion

            #region Year/Make/Model Option Functionality

            public ICommand YearSelectedCommand
            {
                get
                {
                    return yearSelectedCommand;
                }
                set
                {
                    yearSelectedCommand = value;
                    RaisePropertyChanged(() => YearSelectedCommand);
                }
            }

            private ICommand yearSelectedCommand;

            /// <summary>
            /// First link of the picker cascade. A new year invalidates makes, models and trims, so
            /// all three pickers are disabled, makes are reloaded for the year, and only the make
            /// picker is re-enabled. Models and trims stay disabled until a make and a model are
            /// chosen again.
            /// </summary>
            private async void YearChanged()
            {                
                MakesEnabled = false;
                ModelsEnabled = false;
                TrimsEnabled = false;

                await BindVehicleMakes();

                // Re-enabled even when no year was set or the make fetch failed; in both cases
                // BindVehicleMakes leaves Makes empty.
                MakesEnabled = true;
            }

            public ICommand MakeSelectedCommand
            {
                get
                {
                    return makeSelectedCommand;
                }
                set
                {
                    makeSelectedCommand = value;
                    RaisePropertyChanged(() => MakeSelectedCommand);
                }
            }

            private ICommand makeSelectedCommand;

            /// <summary>
            /// Second link of the cascade: disables models and trims, reloads models for the year
            /// and make, then re-enables only the model picker.
            /// </summary>
            private async void MakeChanged()
            {
                ModelsEnabled = false;
                TrimsEnabled = false;

                await BindVehicleModels();

                ModelsEnabled = true;
            }

            public ICommand ModelSelectedCommand
            {
                get
                {
                    return modelSelectedCommand;
                }
                set
                {
                    modelSelectedCommand = value;
                    RaisePropertyChanged(() => ModelSelectedCommand);
                }
            }

            private ICommand modelSelectedCommand;

            /// <summary>
            /// Last link of the cascade: reloads trims for the selected year, make and model.
            /// Enabling trims lets the user pick the trim that the add command requires.
            /// </summary>
            private async void ModelChanged()
            {
                TrimsEnabled = false;
                await BindVehicleTrims();
                TrimsEnabled = true;
            }

            #endregion

            #region PRIVATE HELPER METHODS

            // Binds and Fetches all Years where a Vehicle Manufacture Data is available
            private async Task BindVehicleYears()
            {
                // Clears first, so a failed or throwing request leaves an empty list rather than
                // stale years. A failed response shows an alert, a null Results leaves the list
                // empty, and exceptions are logged instead of rethrown, so Init can continue.
                try
                {
                    Years.Clear();

                    // Years need no filter, so the overload without a query is used. The remaining
                    // arguments are the same ones every fetch in this class passes.
                    var yearResponse = await this.vehicleYearsEndpoint.GetAsync(false, null, false, false);

                    if (yearResponse.RequestFailed)
                    {
                        await this.pageModel.CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return;
                    }

                    if (!yearResponse.RequestFailed && yearResponse.Results != null)
                        Years.Reset(yearResponse.Results);

                    // Raised explicitly because the collection was refilled in place and the Years
                    // setter was not called.
                    NotifyPropertyChanged(nameof(Years));
                }
                catch (Exception ex)
                {
                    this.pageModel.LogException(new ExceptionLoggingInfo(ex, this.pageModel.Logger.CallerFullName(GetType(), "BindVehicleYears"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle years"), true));
                }
            }

            // Binds and Fetches all Makes where a Vehicle Manufacture Data is available based on user's Year selection
            private async Task BindVehicleMakes()
            {
                // Follows the same clear, fetch, alert and log steps as BindVehicleYears, filtered
                // by the selected year's Year value.
                try
                {
                    Makes.Clear();

                    IQuery vehicleMakeQuery = null;
                    if (SelectedYear != null)
                        vehicleMakeQuery = new VehicleMakeQuery
                        {
                            Year = SelectedYear.Year,
                        };

                    // Without a selected year no request is sent and Makes stays empty, yet
                    // YearChanged still re-enables the make picker.
                    if (vehicleMakeQuery == null)
                        return;

                    var makeResponse = await this.vehicleMakesEndpoint.GetAsync(vehicleMakeQuery, false, null, false, false);

                    if (makeResponse.RequestFailed)
                    {
                        await this.pageModel.CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return;
                    }

                    if (!makeResponse.RequestFailed && makeResponse.Results != null)
                        Makes.Reset(makeResponse.Results);

                    NotifyPropertyChanged(nameof(Makes));
                }
                catch (Exception ex)
                {
                    this.pageModel.LogException(new ExceptionLoggingInfo(ex, this.pageModel.Logger.CallerFullName(GetType(), "BindVehicleMakes"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle makes"), true));
                }
            }

            // Binds and Fetches all Models where a Vehicle Manufacture Data is available based on user's Year and Make selection
            private async Task BindVehicleModels()
            {
                // Needs both a make and a year. This query passes the make's id, whereas the trim
                // query passes the make's Make value.
                try
                {
                    Models.Clear();

                    IQuery vehicleModelQuery = null;
                    if (SelectedMake != null && SelectedYear != null)
                        vehicleModelQuery = new VehicleModelQuery
                        {
                            Make = SelectedMake.id,
                            Year = SelectedYear.Year,
                        };

                    // A missing make or year ends here, with Models already cleared and left
                    // empty.
                    if (vehicleModelQuery == null)
                        return;

                    var modelResponse = await this.vehicleModelsEndpoint.GetAsync(vehicleModelQuery, false, null, false, false);

                    if (modelResponse.RequestFailed)
                    {
                        await this.pageModel.CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return;
                    }

                    if (!modelResponse.RequestFailed && modelResponse.Results != null)
                        Models.Reset(modelResponse.Results);

                    NotifyPropertyChanged(nameof(Models));
                }
                catch (Exception ex)
                {
                    this.pageModel.LogException(new ExceptionLoggingInfo(ex, this.pageModel.Logger.CallerFullName(GetType(), "BindVehicleModels"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle models"), true));
                }
            }

            // Binds and Fetches all Trims where a Vehicle Manufacture Data is available based on user's Year, Make and Model selection
            private async Task BindVehicleTrims()
            {
                // Needs year, make and model. The filter uses the make's Make and the model's
                // Model values together with the year.
                try
                {
                    Trims.Clear();

                    IQuery vehicleTrimQuery = null;
                    if (SelectedMake != null && SelectedYear != null && SelectedModel != null)
                        vehicleTrimQuery = new VehicleTrimQuery
                        {
                            Make = SelectedMake.Make,
                            Model = SelectedModel.Model,
                            Year = SelectedYear.Year
                        };

                    // Any missing selection ends here with an empty Trims list, so no trim can be
                    // picked and the add command's validation stops at the alert.
                    if (vehicleTrimQuery == null)
                        return;

                    var trimResponse = await this.vehicleTrimsEndpoint.GetAsync(vehicleTrimQuery, false, null, false, false);

                    if (trimResponse.RequestFailed)
                    {
                        await this.pageModel.CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return;
                    }

                    if (!trimResponse.RequestFailed && trimResponse.Results != null)
                        Trims.Reset(trimResponse.Results);

                    NotifyPropertyChanged(nameof(Trims));
                }
                catch (Exception ex)
                {
                    this.pageModel.LogException(new ExceptionLoggingInfo(ex, this.pageModel.Logger.CallerFullName(GetType(), "BindVehicleTrims"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle trims"), true));
                }
            }

            /// <summary>
            /// Fetches the full manufacture data for one trim ID, reading the response's single
            /// Result rather than a list. Returns null after an alert when the request fails, or
            /// after logging when the call throws, so callers end up with no loaded vehicle.
            /// </summary>
            private async Task<VehicleManufactureData> GetVehicleComparison(int trimID)
            {
                try
                {
                    IQuery vehicleComparisonQuery = null;
                    vehicleComparisonQuery = new VehicleManufactureDataQuery
                    {
                        TrimID = trimID
                    };

                    var vehicleComparisonResponse = await this.vehiclesComparisonEndpoint.GetAsync(vehicleComparisonQuery, false, null, false, false);

                    if (vehicleComparisonResponse.RequestFailed)
                    {
                        await this.pageModel.CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return null;
                    }

                    return vehicleComparisonResponse.Result;
                }
                catch (Exception ex)
                {
                    this.pageModel.LogException(new ExceptionLoggingInfo(ex, this.pageModel.Logger.CallerFullName(GetType(), "GetVehicleComparison"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the vehicle comparison"), true));
                }

                return null;
            }

            #endregion
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// Columns in display order. A column's header number is its index here plus one, and both
        /// ShowPhotos and ClearClicked iterate this collection.
        /// </summary>
        private SmartCollection<VehicleComparisonViewModel> selectedVehicles;
        public SmartCollection<VehicleComparisonViewModel> SelectedVehicles
        {
            get { return selectedVehicles; }
            set
            {
                selectedVehicles = value;
                RaisePropertyChanged(nameof(SelectedVehicles));
            }
        }

        /// <summary>
        /// Page-level flag, set true during Android initialization and false when the view appears.
        /// Columns never read this value; the setter only makes each column re-raise its own
        /// ShowPhotos.
        /// </summary>
        private bool showPhotos;
        public bool ShowPhotos
        {
            get { return showPhotos; }
            set
            {
                showPhotos = value;
                RaisePropertyChanged(() => ShowPhotos);

                // Iterates SelectedVehicles, so this setter needs the collection to exist. The
                // constructor creates it before any ShowPhotos assignment.
                foreach (VehicleComparisonViewModel viewModel in SelectedVehicles)
                {
                    viewModel.RaisePropertyChanged(() => viewModel.ShowPhotos);
                }
            }
        }

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// SelectedVehicles is created here, before InitializeData or any ShowPhotos assignment can
        /// iterate it.
        /// </summary>
        public VehicleComparisonPageModel()
        {
            ClearClickedCommand = new ExtendedCommand(ClearClicked);
            SelectedVehicles = new SmartCollection<VehicleComparisonViewModel>();
        }

        /// <summary>
        /// Disposes the column collection once, under the IsDisposed guard, and always calls the
        /// base disposal.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    SelectedVehicles?.Dispose();
                    SelectedVehicles = null;

                    ClearClickedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Fills SelectedVehicles from initData. An array of trim IDs gives one loaded column per
        /// ID in array order, and null gives three empty columns. Columns are built one at a time
        /// with await, so each finishes its year list and vehicle fetch before the next starts.
        /// IsInitialized is set only at the end; each column's Android ShowPhotos checks that flag.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            // Clearing first keeps a repeated initialization from appending a second set of
            // columns.
            SelectedVehicles.Clear();

            IsLoadingData = true;

            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                // Assigned while the collection is still empty, so no column is notified yet.
                // Columns created below compute ShowPhotos as true on Android because
                // IsInitialized is still false.
                ShowPhotos = true;
            }

            if (initData != null)
            {
                // The array is read through dynamic, so each element is converted to int at
                // runtime. An element that cannot be converted throws during the loop.
                dynamic data = initData as Array;

                foreach (int item in data)
                {
                    VehicleComparisonViewModel vm = await VehicleComparisonViewModel.Init(this, item);
                    // Added only after Init completes, so the column is not yet in
                    // SelectedVehicles while Init runs.
                    this.SelectedVehicles.Add(vm);
                }
            }
            else
            {
                await LoadDefaultVehicles();
            }

            IsLoadingData = false;
            // Set last. Android columns switch from forced photos to SelectedVehicleLoaded once
            // this is true, and bindings see that switch when ShowPhotos is next raised.
            this.IsInitialized = true;

            return true;
        }

        #region Clear Command

        public ICommand ClearClickedCommand
        {
            get
            {
                return clearClickedCommand;
            }
            set
            {
                clearClickedCommand = value;
                RaisePropertyChanged(() => ClearClickedCommand);
            }
        }

        private ICommand clearClickedCommand;

        /// <summary>
        /// Returns every column to picker mode. The number and order of columns stay the same.
        /// </summary>
        private void ClearClicked()
        {
            foreach (VehicleComparisonViewModel viewModel in SelectedVehicles)
            {
                viewModel.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Builds three empty columns with their years loaded, one after another. They are added
        /// only once all three are ready, so their headers read Vehicle 1 to 3 in creation order.
        /// </summary>
        private async Task LoadDefaultVehicles()
        {
            IsLoadingData = true;

            VehicleComparisonViewModel viewModel = await VehicleComparisonViewModel.Init(this);
            VehicleComparisonViewModel viewModel2 = await VehicleComparisonViewModel.Init(this);
            VehicleComparisonViewModel viewModel3 = await VehicleComparisonViewModel.Init(this);

            SelectedVehicles.Add(viewModel);
            SelectedVehicles.Add(viewModel2);
            SelectedVehicles.Add(viewModel3);
            IsLoadingData = false;
        }

        /// <summary>
        /// After the base handling, setting ShowPhotos to false makes every column re-raise
        /// ShowPhotos. On Android, columns then re-read IsInitialized and follow
        /// SelectedVehicleLoaded once initialization has finished.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            ShowPhotos = false;
        }
    }
}
