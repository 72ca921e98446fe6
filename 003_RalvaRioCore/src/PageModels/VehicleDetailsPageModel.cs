/*
 * Backs a vehicle details screen. It loads one vehicle from the "Vehicles" endpoint and builds a
 * photo gallery, a header image and spec tables from it. It also lets the user add the vehicle to,
 * or remove it from, the virtual lot of the customer's opportunity. InitializeData sets the order
 * of work: it stores the parameters, fetches the opportunity when only a customer was given, loads
 * the vehicle, and falls back to a filterable gallery of manufacturer stock photos when the
 * vehicle's own photos can't be used. Lot state is worked out anew on every read from
 * VehicledetailsParams.Opportunity and Vehicle, so after each change RefreshNotifyProperties
 * re-raises the bound properties. Adding and removing go through the "VirtualLot" endpoint and
 * then reload the opportunity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Most bound values here are computed getters over Vehicle and VehicledetailsParams rather
    /// than stored fields, so they only update on screen when their names are raised explicitly.
    /// </summary>
    public class VehicleDetailsPageModel : DataAwarePageModel
    {
        /// <summary>
        /// Used for every vehicle lookup, whether by id, VIN or stock number. Created in the
        /// constructor, then disposed and nulled in Dispose.
        /// </summary>
        private IEndpointService<Vehicle> vehicleEndpoint;
        /// <summary>
        /// Posts new virtual-lot entries in AddToLot and deletes them in RemoveFromLot.
        /// </summary>
        private IEndpointService<SoughtVehicle> virtualLotEndpoint;
        private Vehicle vehicle;
        private int selectedAnglePosition;
        private int selectedGalleryItemPosition;
        private string selectedGalleryFilter;
        private SmartCollection<string> gallery;
        private bool isGalleryFilterEnabled;
        private ICommand gallerySelectionCommand;
        private ICommand addToLotCommand;
        private ExtendedCommand windowStickerCommand;
        /// <summary>
        /// Set once by InitializeData. GetOpportunityData later replaces its Opportunity in place,
        /// and nearly every lot-related getter reads through it.
        /// </summary>
        private VehicleDetailsParameters VehicledetailsParams;

        /// <summary>
        /// The button caption doubles as state: AddRemoveFromLot compares the current caption with
        /// these two strings to decide whether to add or remove, so the two texts must stay
        /// different.
        /// </summary>
        private const string addToLotText = "ADD TO LOT";
        private const string removeFromLotText = "REMOVE FROM LOT";

        /// <summary>
        /// Brand id compared with the impersonated company's BrandId in IsBraneRen; only that brand
        /// gets plan prices.
        /// </summary>
        private static int BraneRen_Brand_Id = 26;

        /// <summary>
        /// Besides the constructor, this is rewritten each time IsVirtualButtonEnabled is read.
        /// </summary>
        private string addRemoveFromLotButtonText;
        public string AddRemoveFromLotButtonText
        {
            get
            {
                return addRemoveFromLotButtonText;
            }
            set
            {
                addRemoveFromLotButtonText = value;
                RaisePropertyChanged("AddRemoveFromLotButtonText");
            }
        }

        /// <summary>
        /// Gets or sets the vehicle.
        /// </summary>
        /// <value>The vehicle.</value>
        public Vehicle Vehicle
        {
            get
            {
                return vehicle;
            }
            set
            {
                vehicle = value;
                RaisePropertyChanged("Vehicle");
            }
        }

        public bool HasWindowSticker
        {
            get
            {
                // Stays false until a vehicle is loaded. Setting Vehicle does not raise this name;
                // GetVehicleData raises it in its finally block instead.
                return Vehicle?.HasWindowSticker ?? false;
            }
        }

        /// <summary>
        /// Gets or sets the selected angle position.
        /// </summary>
        /// <value>The selected angle position.</value>
        public int SelectedAnglePosition
        {
            get { return selectedAnglePosition; }
            set
            {
                selectedAnglePosition = value;
                RaisePropertyChanged("SelectedAnglePosition");
            }
        }

        /// <summary>
        /// Gets or sets the selected gallery item position.
        /// </summary>
        /// <value>The selected gallery item position.</value>
        public int SelectedGalleryItemPosition
        {
            get { return selectedGalleryItemPosition; }
            set
            {
                selectedGalleryItemPosition = value;
                RaisePropertyChanged("SelectedGalleryItemPosition");
            }
        }

        /// <summary>
        /// Gets or sets the gallery selection command.
        /// </summary>
        /// <value>The gallery selection command.</value>
        public ICommand GallerySelectionCommand
        {
            get { return this.gallerySelectionCommand; }
            set
            {
                this.gallerySelectionCommand = value;
                this.RaisePropertyChanged(() => this.GallerySelectionCommand);
            }
        }

        /// <summary>
        /// Gets the add photo command.
        /// </summary>
        /// <value>The add photo command.</value>
        public ICommand AddPhotoClickedCommand { get; }

        public bool IsGalleryFilterEnabled
        {
            get
            {
                return this.isGalleryFilterEnabled;
            }

            set
            {
                isGalleryFilterEnabled = value;
                RaisePropertyChanged("IsGalleryFilterEnabled");
            }
        }

        public string SelectedGalleryFilter
        {
            get
            {
                return selectedGalleryFilter;
            }
            set
            {
                // The value is stored first, so the field holds the new filter even on the early
                // returns below.
                selectedGalleryFilter = value;
                // While filtering is off, the gallery shows the vehicle's own photos, and choosing
                // a filter only raises the notification without rebuilding the list.
                if(!IsGalleryFilterEnabled)
                {
                    RaisePropertyChanged("SelectedGalleryFilter");
                    return;
                }
                var exteriorStockPhotos = new List<string>();
                // With no manufacturer photo data, Gallery stays as it was and no notification is
                // raised for the new filter.
                if(Vehicle.VehicleManufactureData == null || Vehicle.VehicleManufactureData.OemStockVehiclePhotos == null)
                {
                    return;
                }
                // Photo groups are matched by exact PhotoType text, and only the first group of
                // each type is used.
                var exteriorOemHighResImages = Vehicle.VehicleManufactureData.OemStockVehiclePhotos.Where(f => f.PhotoType == "Exterior Standard").FirstOrDefault();
                var interiorOemHighResImages = Vehicle.VehicleManufactureData.OemStockVehiclePhotos.Where(f => f.PhotoType == "Interior Standard").FirstOrDefault();
                if (exteriorOemHighResImages != null && exteriorOemHighResImages.Photos != null)
                {
                    // Takes the Image of each photo in the group, keeping the group's order.
                    var photosOemExtIEnum = exteriorOemHighResImages.Photos.Select(photo => photo.Image);
                    if (photosOemExtIEnum != null)
                    {
                        exteriorStockPhotos = photosOemExtIEnum.ToList();
                    }
                }
                var oemInteriorPhotos = new List<string>();
                if (interiorOemHighResImages != null && interiorOemHighResImages.Photos != null)
                {
                    var photosOemIntIEnum = interiorOemHighResImages.Photos.Select(photo => photo.Image);
                    if (photosOemIntIEnum != null)
                    {
                        oemInteriorPhotos = photosOemIntIEnum.ToList();
                    }
                }
                // For example, "Exterior" shows only the exterior list and "Interior" only the
                // interior list. Any other value, including "All", shows the exterior photos
                // followed by the interior ones, e.g. 4 exterior plus 3 interior gives 7 items.
                if (selectedGalleryFilter == "Exterior")
                {
                    Gallery = new SmartCollection<string>((exteriorStockPhotos));
                }
                else
                {
                    if (selectedGalleryFilter == "Interior")
                    {
                        Gallery = new SmartCollection<string>((oemInteriorPhotos));
                    }
                    else
                    {
                        
                        var all = new List<string>(exteriorStockPhotos);
                        all.AddRange(oemInteriorPhotos);
                        Gallery = new SmartCollection<string>((all));
                    }
                }
                // The carousel restarts at the first photo of the new list instead of keeping an
                // index from the old list.
                SelectedGalleryItemPosition = 0;
                RaisePropertyChanged("SelectedGalleryFilter");
            }
        }

        public SmartCollection<string> Gallery
        {
            get
            {
                return gallery;
            }
            set
            {
                gallery = value;
                RaisePropertyChanged("Gallery");
            }
        }

        public ICommand AddToLotCommand
        {
            get
            {
                return addToLotCommand;
            }
            set
            {
                addToLotCommand = value;
                RaisePropertyChanged(() => AddToLotCommand);
            }
        }

        /// <summary>
        /// These four tables and HeaderImage are filled by UpdateDetails and UpdateHeaderImage
        /// after the vehicle loads, and are disposed in Dispose.
        /// </summary>
        public AutoRaiseProperty<List<KeyValuePair<string, string>>> DrivetrainDetails { get; set; }

        public AutoRaiseProperty<List<KeyValuePair<string, string>>> FuelDetails { get; set; }

        public AutoRaiseProperty<List<KeyValuePair<string, string>>> SafetyDetails { get; set; }

        public AutoRaiseProperty<List<KeyValuePair<string, string>>> DimmensionsDetails { get; set; }

        public AutoRaiseProperty<string> HeaderImage { get; set; }

        public ExtendedCommand WindowStickerCommand
        {
            get
            {
                return windowStickerCommand;
            }
            set
            {
                windowStickerCommand = value;
                RaisePropertyChanged(() => WindowStickerCommand);
            }
        }

        public bool AddToLotVisible
        {
            get
            {
                // The lot controls show only when parameters exist, an opportunity is attached and
                // the caller set LotVisible.
                if(VehicledetailsParams == null || VehicledetailsParams.Opportunity == null || VehicledetailsParams.LotVisible == false)
                {
                    return false;
                }

                return true;
            }
        }

        public bool AddToLotNotVisible
        {
            get
            {
                // Always the inverse of AddToLotVisible; RefreshNotifyProperties raises both
                // together.
                return !AddToLotVisible;
            }
        }

        public bool IsVirtualButtonEnabled
        {
            get
            {
                // Side effect on read: each time the binding reads this, the button caption is set
                // to match lot membership. This is how the caption follows changes after
                // RefreshNotifyProperties.
                AddRemoveFromLotButtonText = IsInVirtualLot ? removeFromLotText : addToLotText;
                if (VehicledetailsParams == null || VehicledetailsParams.Opportunity == null)
                {
                    return false;
                }
                // This vehicle can't be removed when it is the opportunity's only sought vehicle.
                // For example, a count of 1 with IsInVirtualLot true gives false, while a count of
                // 2 gives true.
                if (VehicledetailsParams.Opportunity.SoughtVehicles != null && VehicledetailsParams.Opportunity.SoughtVehicles.Count() == 1 && IsInVirtualLot)
                {
                    return false;
                }

                return true;
            }
        }

        public bool IsPrimaryVehicle
        {
            get
            {
                // Needs both a primary SoughtVehicle and a SoughtVehicles list before comparing
                // anything.
                if (VehicledetailsParams == null || VehicledetailsParams.Opportunity == null || VehicledetailsParams.Opportunity.SoughtVehicle == null)
                {
                    return false;
                }

                if(VehicledetailsParams.Opportunity.SoughtVehicles == null)
                {
                    return false;
                }

                // The primary vehicle is identified by matching stock numbers, not by id or VIN.
                if (VehicledetailsParams.Opportunity.SoughtVehicle.StockNumber == Vehicle.StockNumber)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Expects VehicledetailsParams to be set already, as InitializeData does first.
        /// </summary>
        public bool IsInVirtualLot
        {
            get
            {
                if (Vehicle == null)
                {
                    return false;
                }

                if (VehicledetailsParams.Opportunity == null)
                {
                    return false;
                }

                // Lot membership is decided by stock number only.
                if (VehicledetailsParams.Opportunity.SoughtVehicle == null && VehicledetailsParams.Opportunity.SoughtVehicles == null)
                    return false;
                SoughtVehicle searchResults = null;

                if (VehicledetailsParams.Opportunity.SoughtVehicles != null && VehicledetailsParams.Opportunity.SoughtVehicles.Count() > 0)
                {
                    // Checks the SoughtVehicles list first. A match on the single SoughtVehicle
                    // below then overrides it, and either match counts as being in the lot.
                    searchResults = VehicledetailsParams.Opportunity.SoughtVehicles.FirstOrDefault(f => f.StockNumber == Vehicle.StockNumber);
                }

                if (VehicledetailsParams.Opportunity.SoughtVehicle != null && VehicledetailsParams.Opportunity.SoughtVehicle.StockNumber == Vehicle.StockNumber)
                {
                    searchResults = VehicledetailsParams.Opportunity.SoughtVehicle;
                }

                if (searchResults == null)
                {
                    return false;
                }

                return true;
            }
        }

        public bool IsBraneRen
        {
            get
            {
                // Reads the current user's impersonated company on every access, so the result
                // follows whichever company is impersonated at read time.
                if (ClientService.CurrentUser.ImpersonatedCompany.BrandId == BraneRen_Brand_Id)
                {
                    return true;
                }

                return false;
            }
        }

           
        private bool hasPlanPrices; 
        public bool HasPlanPrices
        {
            // Plan prices show only for the brand checked by IsBraneRen, even when the flag is
            // true.
            get { return IsBraneRen && hasPlanPrices; }
            // The setter only stores the flag; the getter still requires IsBraneRen.
            set
            {
                hasPlanPrices = value;
                this.RaisePropertyChanged("HasPlanPrices");
            }
        }

        public string PageTitleText
        {
            get
            {
                // The title comes from the user's products: "Heavy_Equipment" gives "Unit
                // Details", and anything else gives "Vehicle Details".
                if (UserRules.HasProduct("Heavy_Equipment"))
                {
                    return "Unit Details";
                }
                else
                {
                    return "Vehicle Details";
                }
            }
        }

        public VehicleDetailsPageModel()
        {
            // The caption starts as the add text, so the first tap adds unless a binding has
            // already read IsVirtualButtonEnabled.
            AddRemoveFromLotButtonText = addToLotText;
            vehicleEndpoint = ClientService.AppEndpoint<Vehicle>("Vehicles");
            virtualLotEndpoint = ClientService.AppEndpoint<SoughtVehicle>("VirtualLot");
            // Both lot actions share this one command; AddRemoveFromLot picks the action by
            // caption.
            AddToLotCommand = new ExtendedCommand(AddRemoveFromLot);
            WindowStickerCommand = new ExtendedCommand(ViewWindowSticker);

            this.GallerySelectionCommand = new Command<string>(this.GalleryClicked);
            this.AddPhotoClickedCommand = new Command(this.AddPhotoClicked);
            // An empty gallery and vehicle give bindings real objects to read before
            // InitializeData finishes.
            Gallery = new SmartCollection<string>();
            Vehicle = new Vehicle();
        }

        /// <summary>
        /// Disposes the model.
        /// </summary>
        /// <param name="disposing"><c>true</c> if disposing.</param>
        public override void Dispose(bool disposing)
        {
            // Work happens only on the first call with disposing true. The base Dispose runs on
            // every call.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Each member is released first and then nulled, including the commands.
                    vehicleEndpoint?.Dispose();
                    Vehicle?.Dispose();
                    Gallery?.Dispose();
                    VehicledetailsParams?.Dispose();
                    DrivetrainDetails?.Dispose();
                    FuelDetails?.Dispose();
                    SafetyDetails?.Dispose();
                    DimmensionsDetails?.Dispose();
                    HeaderImage?.Dispose();

                    vehicleEndpoint = null;
                    Vehicle = null;
                    Gallery = null;
                    VehicledetailsParams = null;
                    DrivetrainDetails = null;
                    FuelDetails = null;
                    SafetyDetails = null;
                    DimmensionsDetails = null;
                    HeaderImage = null;
                    GallerySelectionCommand = null;
                    AddToLotCommand = null;
                    WindowStickerCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the model with a parameter and performs any initialization that needs to
        /// happen.
        /// </summary>
        /// <param name="initData">The vehicle details parameters.</param>
        public override async Task<bool> InitializeData(object initData)
        {
            // Kept true through the whole load. On the failure path it is cleared before the alert
            // so the loading indicator doesn't cover the dialog.
            IsLoadingData = true;
            // The "as" cast turns any other argument type into null, which then throws
            // ArgumentNullException just like a null argument.
            VehicledetailsParams = initData as VehicleDetailsParameters;
            if (VehicledetailsParams == null)
                throw new ArgumentNullException("VehicleDetailsParameters");
            // The opportunity is fetched only when the caller didn't pass one but did pass a
            // customer to look it up by.
            if (VehicledetailsParams.Opportunity == null && VehicledetailsParams.Customer != null)
            { 
                await GetOpportunityData();
            }
            // If the vehicle can't be loaded, the user sees an alert, the page is popped and false
            // is returned, so no gallery or logging step runs.
            if(!await GetVehicleData())
            {
                IsLoadingData = false;
                await CoreMethods.DisplayAlert("Server Error", "The server failed to return information about the selected vehicle. This page might not display all the information properly. Please try another vehicle", "OK");
                await NavigationService.PopPage();
                return false;
            }

            // GetVehiclePhotos returns false when the vehicle has no photos or reading them threw.
            // The fallback gallery comes from manufacturer stock photos.
            if(!GetVehiclePhotos())
            {
                // Filtering has to be enabled before the filter is set; otherwise the
                // SelectedGalleryFilter setter would only raise a notification and leave the
                // gallery empty.
                IsGalleryFilterEnabled = true;
                SelectedGalleryFilter = "All";
                SelectedGalleryItemPosition = 0;
            }

            IsLoadingData = false;

            // A View event is logged only when a customer is known, after loading has finished.
            if (VehicledetailsParams.Customer != null)
            {
                Logger.LogEvent(SoughtVehicleLoggingInfo.CreateAmplitudeEvent(VehicledetailsParams.Customer, VehicledetailsParams.Opportunity?.id, VehicledetailsParams.Opportunity, Vehicle?.ConvertToSoughtVehicle(), SoughtVehicleLoggingInfo.EventTypes.View));
            }
            return true;
        }

        private void RefreshNotifyProperties()
        {
            // Every lot-related value is a computed getter, so raising these names is the only way
            // the screen picks up a changed opportunity or vehicle.
            RaisePropertyChanged("IsInVirtualLot");
            RaisePropertyChanged("IsVirtualButtonEnabled");
            RaisePropertyChanged("AddToLotVisible");
            RaisePropertyChanged("AddToLotNotVisible");
            // Raised last, after IsVirtualButtonEnabled has been read by its binding and has
            // rewritten the caption.
            RaisePropertyChanged("AddRemoveFromLotButtonText");
        }

        private void UpdateHeaderImage()
        {
            // Returns early, leaving HeaderImage unchanged, when there is no manufacturer photo
            // data.
            if (Vehicle == null || Vehicle.VehicleManufactureData == null || Vehicle.VehicleManufactureData.OemStockVehiclePhotos == null)
                return;
            var imgURL = "";
            // Prefers the "OEM Exterior Standard" group and falls back to "Exterior Standard". The
            // first photo of the chosen group becomes the header.
            var oemExteriorPhotos = Vehicle.VehicleManufactureData.OemStockVehiclePhotos.Where(f => f.PhotoType == "OEM Exterior Standard").FirstOrDefault();
            if (oemExteriorPhotos == null)
            {
                var exteriorPhotos = Vehicle.VehicleManufactureData.OemStockVehiclePhotos.Where(f => f.PhotoType == "Exterior Standard").FirstOrDefault();
                if (exteriorPhotos == null)
                    return;

                imgURL = exteriorPhotos.Photos.FirstOrDefault()?.Image;
            }
            else
            { 
                imgURL = oemExteriorPhotos.Photos.FirstOrDefault()?.Image;               
            }

            // When the URL carries both HEIGHT and WIDTH, everything from the first "&" on is
            // replaced by a WIDTH equal to the main page's width. For example,
            // "...?HEIGHT=300&WIDTH=400" with a page width of 375 becomes
            // "...?HEIGHT=300&WIDTH=375".
            if (imgURL != null && imgURL.Contains("HEIGHT") && imgURL.Contains("WIDTH"))
            {
                var indexWedth = imgURL.IndexOf("&");
                // If there is no "&", or it is the first character, the URL is left as it is.
                if(indexWedth > 0)
                {
                    imgURL = imgURL.Substring(0, indexWedth) + "&WIDTH=" + (Xamarin.Forms.Application.Current.MainPage).Width.ToString();
                }
            }

            // May be null when the chosen group has no photos.
            HeaderImage.Value = imgURL;
        }

        private async Task GetOpportunityData()
        {
            // OpportunityQuery's store is cleared before every lookup.
            OpportunityQuery.ClearStore();
           
            var opportunityResult = await OpportunityQuery.GetOpportunityAsync(VehicledetailsParams.Customer.id);
            // When the lookup returns null, the existing Opportunity is kept. The bindings are
            // refreshed either way.
            if (opportunityResult != null)
            {
                VehicledetailsParams.Opportunity = opportunityResult;
            }
            RefreshNotifyProperties();
        }

        /// <summary>
        /// This is an async void command handler. The results of the add and remove calls are
        /// ignored here; their failures are logged inside them.
        /// </summary>
        private async void AddRemoveFromLot()
        {
            IsLoadingData = true;
            // The action follows the caption, which IsVirtualButtonEnabled keeps in step with
            // IsInVirtualLot. If the caption is neither text, nothing is sent and only the
            // bindings refresh.
            if(AddRemoveFromLotButtonText == addToLotText)
            {
                await AddToLot();
            }
            else if(AddRemoveFromLotButtonText == removeFromLotText)
            {
                await RemoveFromLot();
            }

            RefreshNotifyProperties();
            IsLoadingData = false;
        }

        private async Task<bool> AddToLot()
        {
            try
            {
                // The loaded vehicle is converted into a sought vehicle, then tied to the
                // opportunity and its child company and marked as active, just added and primary.
                var vehicle = Vehicle.ConvertToSoughtVehicle();
                
                vehicle.OpportunityId = VehicledetailsParams.Opportunity.id;
                vehicle.ChildCompanyId = VehicledetailsParams.Opportunity.ChildCompanyId;
                vehicle.IsActive = true;
                vehicle.VehicleJustAdded = true;
                vehicle.IsPrimaryVehicle = true;
                // A null response means the post didn't succeed, and the method falls through to
                // return false.
                var response = await virtualLotEndpoint.PostAsync(vehicle, false);
                if (response != null)
                {
                    // GetOpportunityData is started but not awaited. The caller's
                    // RefreshNotifyProperties can therefore run before the reloaded opportunity
                    // arrives, and GetOpportunityData raises the same properties again when it
                    // finishes.
                    GetOpportunityData();
                    // An Update event is logged with the same sought vehicle that was posted.
                    Logger.LogEvent(SoughtVehicleLoggingInfo.CreateAmplitudeEvent(VehicledetailsParams.Customer, VehicledetailsParams.Opportunity?.id, VehicledetailsParams.Opportunity, vehicle, SoughtVehicleLoggingInfo.EventTypes.Update));
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged under the method name, and the method returns false.
                var exceptionInfo = new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "AddToLot"), string.Format(ExceptionMessages.GenericExceptionFormat, "add the vehicle to the lot"));
                LogException(exceptionInfo);
            }

            return false;
        }

        private async Task<bool> RemoveFromLot()
        {
            try
            {
                // Every sought vehicle without a ChildCompanyId is given the opportunity's
                // ChildCompanyId before the entry to remove is found.
                foreach (var soughtVehicle in VehicledetailsParams.Opportunity.SoughtVehicles)
                {
                    if (soughtVehicle.ChildCompanyId == null)
                    {
                        soughtVehicle.ChildCompanyId = VehicledetailsParams.Opportunity.ChildCompanyId;
                    }
                }

                // The lot entry is matched by VIN first and, only when that finds nothing, by
                // stock number.
                var removeVehicle = VehicledetailsParams.Opportunity.SoughtVehicles.FirstOrDefault(f => f.Vin == Vehicle.Vin);


                if (removeVehicle == null)
                {
                    removeVehicle = VehicledetailsParams.Opportunity.SoughtVehicles.FirstOrDefault(f => f.StockNumber == Vehicle.StockNumber);
                }

                // The delete query names the entry and its opportunity, together with the current
                // user's company and child company.
                VirtualLotQuery query = new VirtualLotQuery
                {
                    SoughtVehicleId = removeVehicle.id,
                    OpportunityId = removeVehicle.OpportunityId,
                    CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                    ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId
                };

                var response = await virtualLotEndpoint.DeleteAsync(query);

                if (response != null)
                {
                    // As in AddToLot, the opportunity reload is started without being awaited
                    // before true is returned.
                    GetOpportunityData();               
                    return true;
                }
            }
            catch (Exception ex)
            {
                var exceptionInfo = new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "RemoveFromLot"), string.Format(ExceptionMessages.GenericExceptionFormat, "remove the vehicle from the lot"));
                LogException(exceptionInfo);
            }

            return false;
        }
       
        private async void ViewWindowSticker()
        {
            var windowStickerUrl = Vehicle.WindowStickerUrl;
            // On Android the sticker URL is wrapped in a GetPDF helper query against the service's
            // base URL. Other platforms load the stored URL directly.
            if(CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                var helperQuery = new HelperQuery
                {
                    Method = HelperQuery.Methods.GetPDF,
                    PDFUrl = windowStickerUrl
                };

                windowStickerUrl = ServiceHelper.ClientService.DefaultBaseUrl + helperQuery.BuildUrl();
            }

            // A fresh popup page and model are built for each tap, with the PDF viewer, zoom and
            // loading indicator turned on.
            var page = new WebViewPopupPage{ Title = "Window Sticker" };
            var model = new WebViewPopupPageModel();
            page.BindingContext = model;
            WebViewPopupPageModel.InitArgs initArgs = new WebViewPopupPageModel.InitArgs { Url = windowStickerUrl, TitleBarText = "Window Sticker", IsPdfViewer = true, ZoomEnabled = true, ShowLoadingIndicator = true};
            model.Init(initArgs);

            await ServiceHelper.NavigationService.PushPopUpPage(page);
        }

        private async Task<bool> GetVehicleData()
        {
            try
            {
                DefaultResponse<Vehicle> result = null;

                // Lookup order: id when positive, then VIN when the id gave no vehicle, then stock
                // number when there is still no vehicle.
                if (VehicledetailsParams.VehicleId > 0)
                {
                    result = await vehicleEndpoint.GetAsync(VehicledetailsParams.VehicleId);
                }

                // The VIN lookup also runs when there was no response at all, even if the VIN is
                // empty. For example, with VehicleId 0, result is null, so the VIN query always
                // runs; a stock-number query follows only if that still yields no vehicle.
                if (result == null || (result.Result == null && !(String.IsNullOrEmpty(VehicledetailsParams.VIN))))
                {
                    result = await vehicleEndpoint.GetAsync(new VehicleDataOptionQuery { Vin = VehicledetailsParams.VIN }, false);
                }

                if ((result == null || result.Result == null) && !(String.IsNullOrEmpty(VehicledetailsParams.StockNumber)))
                {
                    result = await vehicleEndpoint.GetAsync(new VehicleDataOptionQuery { StockNumber = VehicledetailsParams.StockNumber }, false);
                }

                // Only a response carrying a vehicle counts as success; every other outcome falls
                // through to return false.
                if (result != null && result.Result != null)
                {
                    Vehicle = result.Result;
                    if (IsBraneRen)
                    {
                        // For the brand checked by IsBraneRen, plan prices come from inventory
                        // items. The first item of type 2 becomes AZPlanPrice, e.g. a Value of
                        // "199" gives "$199". A type 3 item fills XPlanPrice, but only when a type
                        // 2 item exists.
                        if(Vehicle.InventoryItems != null && Vehicle.InventoryItems.Where(f => f.InventoryItemTypeId == 2).FirstOrDefault() != null)
                        {
                            Vehicle.AZPlanPrice = "$" + Vehicle.InventoryItems.Where(f => f.InventoryItemTypeId == 2).FirstOrDefault().Value;
                            if(Vehicle.InventoryItems.Where(f => f.InventoryItemTypeId == 3).FirstOrDefault() != null)
                            {
                                Vehicle.XPlanPrice = "$" + Vehicle.InventoryItems.Where(f => f.InventoryItemTypeId == 3).FirstOrDefault().Value;
                            }
                            // Assigning Vehicle to itself raises "Vehicle" again, so bindings
                            // re-read the plan prices just written into it.
                            Vehicle = Vehicle;
                            this.HasPlanPrices = true;
                            RaisePropertyChanged("HasPlanPrices");
                        }
                    }
                    // The vehicle has changed, so the lot getters that compare stock numbers are
                    // raised again.
                    RefreshNotifyProperties();
                    UpdateHeaderImage();
                    UpdateDetails();
                    // The sticker URL is the Value of the first inventory item of type 1, or null
                    // when there is none.
                    Vehicle.WindowStickerUrl = Vehicle.InventoryItems?.FirstOrDefault(i => i.InventoryItemTypeId == 1)?.Value;

                    return true;
                }
            }
            catch (Exception ex)
            {
                var exceptionInfo = new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "GetVehicleData"), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle data"));
                LogException(exceptionInfo);
            }
            finally
            {
                // Runs on every outcome, including exceptions and no vehicle found.
                this.RaisePropertyChanged(() => HasWindowSticker);
            }

            return false;
        }

        /// <summary>
        /// Gets the vehicle photos.
        /// </summary>
        private bool GetVehiclePhotos()
        {
            try
            {
                // The branch is entered when either VehiclePhotos or VehiclePhotoURL is non-null.
                // The gallery is always built from VehiclePhotos, sorted by Order. If
                // VehiclePhotos is null here, Select throws; the catch then logs it and returns
                // false, and InitializeData switches to stock photos.
                if (Vehicle.VehiclePhotos != null || Vehicle.VehiclePhotoURL != null)
                {
                    Gallery = new SmartCollection<string>(Vehicle.VehiclePhotos.OrderBy(x => x.Order).Select(x => x.PhotoURL));
                    // Filtering is turned off so later filter taps can't replace the vehicle's own
                    // photos. Setting "All" then only raises a notification.
                    IsGalleryFilterEnabled = false;
                    SelectedGalleryFilter = "All";
                    SelectedGalleryItemPosition = 0;
                    // Raises a notification under the method's own name.
                    RaisePropertyChanged("GetVehiclePhotos");
                    return true;
                }
            }
            catch (Exception ex)
            {
                var exceptionInfo = new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "GetVehiclePhotos"), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle photos"));
                LogException(exceptionInfo);
            }

            return false;
        }

        /// <summary>
        /// Updates the details.
        /// </summary>
        private void UpdateDetails()
        {
            // Each table is replaced by a new list. Every row shows "N/A" when there is no
            // manufacturer data and otherwise the raw field. Rows appear in the order they are
            // added.
            FuelDetails.Value = new List<KeyValuePair<string, string>>();
            SafetyDetails.Value = new List<KeyValuePair<string, string>>();
            DimmensionsDetails.Value = new List<KeyValuePair<string, string>>();
            //Drive Train
            var driveTrainDetails = new List<KeyValuePair<string, string>>();
            driveTrainDetails.Add(new KeyValuePair<string, string>("Engine", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.Engine));
            driveTrainDetails.Add(new KeyValuePair<string, string>("Horsepower", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.EngineTotalHorsePower));
            driveTrainDetails.Add(new KeyValuePair<string, string>("Displacement", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.EngineDisplacement));
            driveTrainDetails.Add(new KeyValuePair<string, string>("Torque", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.EngineAllTorque));
            driveTrainDetails.Add(new KeyValuePair<string, string>("Transmission", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.Transmission));
            driveTrainDetails.Add(new KeyValuePair<string, string>("Drive", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.DriveType));
            driveTrainDetails.Add(new KeyValuePair<string, string>("MPG", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.VehicleMpg));
            // Seven drivetrain rows are assigned at once, so the view sees one change instead of
            // one per row.
            DrivetrainDetails.Value = driveTrainDetails;

            //Fuel
            var fuel = new List<KeyValuePair<string, string>>();
            fuel.Add(new KeyValuePair<string, string>("Fuel Type", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.EngineFuelType));
            // The highway and city MPG values are converted with ToString; every other row uses
            // its string field as it stands.
            fuel.Add(new KeyValuePair<string, string>("Highway MPG", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.HwyMPG.ToString()));
            fuel.Add(new KeyValuePair<string, string>("City MPG", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.CityMPG.ToString()));
            FuelDetails.Value = fuel;

            //Safety Features
            var safetyFeatures = new List<KeyValuePair<string, string>>();
            safetyFeatures.Add(new KeyValuePair<string, string>("ABS", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.ABSBrakesSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Braking assist", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.BrakingassistSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Front brakes", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.FrontBrakesSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Antilock Brakes", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.ABSSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Four-wheel antilock brakes", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.ABSFourWheelSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Head airbag", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.HeadairbagSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Side airbag", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.SideairbagSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Driver Airbag", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.DriverairbagsSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Head airbags", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.HeadAirbagsSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Passenger Airbag", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.PassengerAirbagSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Stability control", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.StabilitycontrolSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Traction control", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.TractioncontrolSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Child safety locks", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.ChildSafetyLocks));
            safetyFeatures.Add(new KeyValuePair<string, string>("Anti-theft alarm system", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.AntitheftAlarmSafety));
            safetyFeatures.Add(new KeyValuePair<string, string>("Engine immobilizer", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.EngineImmobilizerSafety));
            // Fifteen safety rows are assigned in a single step.
            SafetyDetails.Value= safetyFeatures;

            //Dimmensions
            var dimmensions = new List<KeyValuePair<string, string>>();
            dimmensions.Add(new KeyValuePair<string, string>("Angle of Approach", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.ApproachAngleDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Angle of Departure", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.DepartureAngleDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Bed Length Measurement", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.BedLengthDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Front Head Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.FrontHeadDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Front Hip Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.FrontHipDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Front Leg Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.FrontLegAngleDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Front Shoulder Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.FrontShoulderDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Front track", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.FrontTrackDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Overall height", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.OverallHeightDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Overall Length", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.OverallLengthDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Overall Width", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.OverallWidthDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Rear Head Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.RearHeadDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Rear Hip Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.RearHipDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Rear Leg Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.RearLegDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Rear Shoulder Room", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.RearShoulderDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Rear track", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.RearTrackDimention));
            dimmensions.Add(new KeyValuePair<string, string>("Wheelbase", Vehicle.VehicleManufactureData == null ? "N/A" : Vehicle.VehicleManufactureData.WheelbaseDimention));

            // Seventeen dimension rows are assigned in a single step.
            DimmensionsDetails.Value = dimmensions;
        }

        private void GalleryClicked(string selectedGallery)
        {
            // Taps are ignored while the vehicle's own photos are shown. Otherwise the tapped
            // name, e.g. "Interior", becomes the filter and rebuilds the gallery.
            if (!IsGalleryFilterEnabled)
                return;

            SelectedGalleryFilter = selectedGallery;
        }

        /// <summary>
        /// Add photo to gallery clicked.
        /// </summary>
        private async void AddPhotoClicked()
        {
            // The edit image page receives the vehicle through its backing field, together with
            // the flag true.
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EditImagePageModel>(vehicle, true));
        }
    }
}
