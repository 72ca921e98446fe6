/*
 * A popup page model for viewing, replacing or removing the single photo of a trade-in damage
 * item. The constructor wires the commands and endpoints and loads the item's existing ImageUrl
 * into DamageImages. Taking a photo fills photo, buffer and DamageImages. Save writes buffer as
 * base64 into ImageUrl, sends the item with Put when its Id is 0 or Post otherwise, and broadcasts
 * "DamageSaved". Remove deletes the server photo record, clears ImageUrl and updates a stored
 * item. Save, remove and cancel each close the popup when they succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Akavache;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Tools;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels {
    public class TradeInDamagePreviewMediaModel : DataAwarePageModel {

        /// <summary>
        /// The last photo taken. DamageImageSource reads its stream lazily, so it must stay
        /// undisposed while that image source is shown.
        /// </summary>
        private Plugin.Media.Abstractions.MediaFile photo;
        private IEndpointService<TradeInDamage> tradeinDamageEndpoint;
        private IEndpointService<VehiclePhoto> vehiclePhotoEndpoint;
        private ImageSource damageImageSource;
        private bool damageImageVisible;
        private bool saveButtonEnabled;
        private bool savingData;
        private List<VehiclePhoto> damageImages;
        /// <summary>
        /// Raw bytes of the photo taken on this page. It stays null until a photo is taken, and
        /// Save checks it to decide whether ImageUrl is replaced.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// The item being edited. A successful server response replaces it with the returned copy.
        /// </summary>
        private TradeInDamage DamageItem;
        ICommand saveClickedCommand;
        public ICommand SaveClickedCommand {
            get { return this.saveClickedCommand; }
            set {
                this.saveClickedCommand = value;
                RaisePropertyChanged(() => SaveClickedCommand);
            }
        }
        ICommand cancelClickedCommand;
        public ICommand CancelClickedCommand {
            get { return this.cancelClickedCommand; }
            set {
                this.cancelClickedCommand = value;
                RaisePropertyChanged(() => CancelClickedCommand);
            }
        }
        ICommand addMediaClickedCommand;
        public ICommand AddMediaClickedCommand {
            get { return this.addMediaClickedCommand; }
            set {
                this.addMediaClickedCommand = value;
                RaisePropertyChanged(() => AddMediaClickedCommand);
            }
        }
        ICommand removeMediaClickedCommand;
        public ICommand RemoveMediaClickedCommand {
            get { return this.removeMediaClickedCommand; }
            set {
                this.removeMediaClickedCommand = value;
                RaisePropertyChanged(() => RemoveMediaClickedCommand);
            }
        }

        /// <summary>
        /// Replaced in the constructor: 2 columns on a phone, 3 on any other idiom.
        /// </summary>
        public int? GridCols { get; set; } = 2;

        /// <summary>
        /// DamageItem and the empty DamageImages list must be assigned before GetDamageImages runs,
        /// because it reads both. A null damageItem throws there.
        /// </summary>
        public TradeInDamagePreviewMediaModel(TradeInDamage damageItem) {
            this.tradeinDamageEndpoint = this.ClientService.AppEndpoint<TradeInDamage>("TradeInDamage");
            this.vehiclePhotoEndpoint = this.ClientService.AppEndpoint<VehiclePhoto>("VehiclePhoto");
            this.SaveClickedCommand = new ExtendedCommand(() => this.SaveDamageInfoButtonClicked());
            this.CancelClickedCommand = new ExtendedCommand(() => this.CancelButtonClicked());
            this.AddMediaClickedCommand = new ExtendedCommand(() => this.AddMediaButtonClicked());
            this.RemoveMediaClickedCommand = new ExtendedCommand<VehiclePhoto>((p) => this.RemoveMediaButtonClicked(p));
            this.SaveButtonEnabled = true;
            this.DamageItem = damageItem;
            this.DamageImages = new List<VehiclePhoto>();
            GetDamageImages();
            buffer = null;
            this.GridCols = Device.Idiom == TargetIdiom.Phone ? 2 : 3;
            this.SavingData = false;
        }

        /// <summary>
        /// Releases the held resources only once, because of the IsDisposed guard, and only when
        /// disposing is true. The base class is called in both cases. The commands are set to null
        /// so bound views stop holding the handlers.
        /// </summary>
        public override void Dispose(bool disposing) {
            if (!IsDisposed) {
                if (disposing) {
                    this.photo?.Dispose();
                    this.tradeinDamageEndpoint?.Dispose();
                    this.vehiclePhotoEndpoint?.Dispose();
                    if (DamageImages != null) ListHelper.Dispose(DamageImages);
                    ArrayHelper.Dispose(ref buffer);
                    DamageItem?.Dispose();
                    this.photo = null;
                    this.tradeinDamageEndpoint = null;
                    this.vehiclePhotoEndpoint = null;
                    this.damageImageSource = null;
                    this.DamageImages = null;
                    this.buffer = null;
                    this.DamageItem = null;
                    SaveClickedCommand = null;
                    CancelClickedCommand = null;
                    AddMediaClickedCommand = null;
                    RemoveMediaClickedCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing is loaded from initData. The page works only from the item passed to the
        /// constructor.
        /// </summary>
        public override System.Threading.Tasks.Task<bool> InitializeData(object initData) {
            return Task.FromResult(true);
        }

        public override System.Threading.Tasks.Task<bool> ReturnData(object returnedData) {
            return Task.FromResult(true);
        }

        /// <summary>
        /// buffer is set only when a photo was taken on this page. Without a new photo, ImageUrl
        /// keeps any image loaded earlier.
        /// </summary>
        private async void SaveDamageInfoButtonClicked() {
            try {
                this.IsLoadingData = true;
                this.SavingData = true;
                if (buffer != null) {
                    DamageItem.ImageUrl = System.Convert.ToBase64String(buffer);
                }
                else {
                    // A null ImageUrl is sent as an empty string.
                    DamageItem.ImageUrl = DamageItem.ImageUrl ?? "";
                }
                // An Id of 0 marks an item not yet stored, so it is created with PutAsync; any
                // other Id is updated with PostAsync. Only a non-failed response with a result
                // replaces DamageItem; otherwise the local copy is kept.
                if (DamageItem.Id == 0) {
                    var response = await this.tradeinDamageEndpoint.PutAsync(DamageItem, false, null, false); ;
                    if (response != null && !response.RequestFailed && response.Result != null) {
                        DamageItem = response.Result;
                    }

                }
                else {
                    var response = await this.tradeinDamageEndpoint.PostAsync(
                    DamageItem, false, null, false);
                    if (response != null && !response.RequestFailed 
                        && response.Result != null) {
                        DamageItem = response.Result;
                    }
                }

                // Sent whenever no exception occurred, even if the request failed. Subscribers
                // then receive the local item.
                MessagingCenter.Send(DamageItem, "DamageSaved");
                await this.NavigationService.PopPopupPage();
            }
            catch (Exception xcp) {
                LogException(new ExceptionLoggingInfo(xcp,
                                                        this.Logger.CallerFullName(GetType(), "SaveDamageInfoButtonClicked"),
                                                        string.Format(Logging.ExceptionMessages.GenericExceptionFormat, "save the damage information")));
            }
            finally {
                this.SavingData = false;
                this.IsLoadingData = false;
            }
        }

        private async void CancelButtonClicked() {
            await this.NavigationService.PopPopupPage();
        }

        /// <summary>
        /// TakePhotoAsync returns null when the camera is cancelled, and then nothing on the page
        /// changes. Photos are limited to 500 pixels on the longer side at 70% compression quality.
        /// </summary>
        public async void AddMediaButtonClicked() {
            try {
                var docsPickerResult = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions {
                    RotateImage = false,
                    PhotoSize = PhotoSize.MaxWidthHeight,
                    MaxWidthHeight = 500,
                    CompressionQuality = 70
                });
                photo = docsPickerResult;

                if (photo != null) {
                    // The stream factory calls GetStream each time the image loads, so it depends
                    // on photo staying alive.
                    DamageImageSource = ImageSource.FromStream(() => {
                        return photo.GetStream();
                    });
                    buffer = new byte[256];
                    // Replaces the 256-byte array just created. The result is null if reading
                    // failed, and then ToBase64String throws and the catch below logs it.
                    buffer = GetPhotoByteArray();
                    // The list is cleared first, so it holds at most the one new photo. Assigning
                    // a fresh List copy then fires the DamageImages change with a new reference,
                    // because List<T> raises no change events itself.
                    DamageImages.Clear();
                    var newList = DamageImages;
                    newList.Add(new VehiclePhoto(photo.Path,System.Convert.ToBase64String(buffer)));
                    DamageImages = new List<VehiclePhoto>(newList.ToArray());
                }

            }
            catch (System.Exception exc) {
                LogException(new ExceptionLoggingInfo(exc, this.Logger.CallerFullName(GetType(), "AddMediaButtonClicked"), String.Format(Logging.ExceptionMessages.GenericExceptionFormat, "add media")));
            }
        }
        /// <summary>
        /// A photo with a non-zero Id exists on the server, so a delete is started for it, scoped
        /// by trade-in and the user's company ids; the delete is not awaited. The local list and
        /// ImageUrl are then cleared. A stored item (Id != 0) is posted again so the server copy
        /// loses its image too. A null vPhoto throws at once and is logged.
        /// </summary>
        private async void RemoveMediaButtonClicked(VehiclePhoto vPhoto) {
            try {
                if (vPhoto.Id != 0) {
                    var query = new VehiclePhotoQuery {
                        PhotoId = vPhoto.Id,
                        TradeInId = DamageItem.TradeInId,
                        CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                        ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId
                    };
                    this.vehiclePhotoEndpoint.DeleteAsync(query, false, null);
                }

                DamageImages.Clear();
                DamageItem.ImageUrl = "";
                if (DamageItem.Id != 0) {
                    DamageImages.Clear();
                    DamageItem.ImageUrl = "";
                    var response = await this.tradeinDamageEndpoint.PostAsync(
                   DamageItem, false, null, false);
                    if (response != null && !response.RequestFailed
                        && response.Result != null) {
                        DamageItem = response.Result;
                    }
                }
                await this.NavigationService.PopPopupPage();
            }
            catch (System.Exception exc) {
                LogException(new ExceptionLoggingInfo(exc, this.Logger.CallerFullName(GetType(), "RemoveMediaButtonClicked"), String.Format(Logging.ExceptionMessages.GenericExceptionFormat, "remove the media")));
            }
        }

        /// <summary>
        /// Copies the whole photo stream into memory and returns the bytes. It returns null when
        /// there is no photo or when reading throws, which is logged.
        /// </summary>
        private byte[] GetPhotoByteArray() {
            try {
                if (this.photo != null) {
                    Stream photoStream = this.photo.GetStream();
                    using (var memoryStream = new MemoryStream()) {
                        photoStream.CopyTo(memoryStream);
                        return memoryStream.ToArray();
                    }
                }
            }
            catch (Exception ex) {
                this.LogException(new ExceptionLoggingInfo(ex, this.Logger.CallerFullName(this.GetType(), "GetPhotoByteArray"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the customer")));
            }
            return null;
        }

        /// <summary>
        /// Shows an image the item already has as the list's only entry. A null or empty ImageUrl
        /// leaves the list as it was.
        /// </summary>
        private void GetDamageImages() {
            if (!String.IsNullOrEmpty(DamageItem.ImageUrl)) {
                DamageImages.Clear();
                DamageImages.Add(new VehiclePhoto(DamageItem.ImageUrl, ""));
            }
        }

        /// <summary>
        /// DamageImageVisible follows the value, so setting null hides the image and any other
        /// value shows it.
        /// </summary>
        public ImageSource DamageImageSource {
            get { return this.damageImageSource; }
            set {
                this.damageImageSource = value;
                if (value != null) {
                    DamageImageVisible = true;
                }
                else {
                    DamageImageVisible = false;
                }
                RaisePropertyChanged("DamageImageSource");
            }
        }

        public bool DamageImageVisible {
            get { return this.damageImageVisible; }
            set { this.damageImageVisible = value; RaisePropertyChanged("DamageImageVisible"); }
        }

        public bool SaveButtonEnabled {
            get { return this.saveButtonEnabled; }
            set { this.saveButtonEnabled = value; RaisePropertyChanged("SaveButtonEnabled"); }
        }

        /// <summary>
        /// True for the whole of a save, so the view can show progress.
        /// </summary>
        public bool SavingData {
            get { return this.savingData; }
            set { this.savingData = value; RaisePropertyChanged("SavingData"); }
        }
        /// <summary>
        /// Raises a change notice on every assignment, even of the same list.
        /// </summary>
        public List<VehiclePhoto> DamageImages {
            get {
                return this.damageImages;
            }
            set {
                this.damageImages = value;
                RaisePropertyChanged("DamageImages");
            }
        }
    }
}
