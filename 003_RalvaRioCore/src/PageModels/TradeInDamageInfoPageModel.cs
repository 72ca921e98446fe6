/*
 * Backs a popup for editing one trade-in damage record, working on a deep clone so the caller's
 * item changes only after a successful save. The constructor starts downloading any remote image
 * into a local cache path and selects the damage type from DamageId. The damage-type buttons, a
 * picked photo and the remove command then change the clone and the bound flags and icons. On
 * save, a record whose photo was replaced is deleted and created again; otherwise it is created
 * when Id is 0 (PutAsync) or updated (PostAsync). The result is then copied onto the original
 * item, a "DamageSaved" message is sent and the popup closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Windows.Input;
using RalvaRio.Controls.FilePickerButton;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageModels
{
    public class TradeInDamageInfoPageModel : BasePageModel
    {
        #region Private members

        IEndpointService<TradeInDamage> tradeinDamageEndpoint;

        IEndpointService<VehiclePhoto> vehiclePhotoEndpoint;

        /// <summary>
        /// The caller's instance; only UpdateOriginalItem writes to it, after a successful save, so
        /// cancelling leaves it as it was.
        /// </summary>
        TradeInDamage originalDamageItem;

        ImageSource damageImageSource;

        DamageType selectedDamageType;

        /// <summary>
        /// Set by AddMedia when a photo is picked for an item that already has an Id; tells save to
        /// delete the server record and create a new one. Cleared by the remove command and after
        /// that delete.
        /// </summary>
        bool updatePhoto;

        bool damageImageVisible;

        bool scratchSelected;

        bool dingSelected;

        bool dentSelected;

        bool paintSelected;

        bool saveButtonEnabled;

        bool savingData;

        string scratchIcon;

        string dingIcon;

        string dentIcon;

        string paintIcon;

        #endregion

        #region Public properties

        public ICommand SaveClickedCommand
        {
            get => saveClickedCommand;
            set
            {
                saveClickedCommand = value;
                RaisePropertyChanged(() => SaveClickedCommand);
            }
        }

        public ICommand CancelClickedCommand
        {
            get => cancelClickedCommand;
            set
            {
                cancelClickedCommand = value;
                RaisePropertyChanged(() => CancelClickedCommand);
            }
        }

        /// <summary>
        /// Builds a new list on every get.
        /// </summary>
        public List<FilePickerOptions> AddMediaPickerOptions => new List<FilePickerOptions> { FilePickerOptions.TakePhoto, FilePickerOptions.PickPhoto };

        public ImageSource DamageImageSource
        {
            get => damageImageSource;
            set
            {
                damageImageSource = value;

                // Visibility follows whether an image is present, so setting null (remove,
                // dispose) hides the image.
                if (value != null)
                    DamageImageVisible = true;
                else
                    DamageImageVisible = false;
                
                RaisePropertyChanged("DamageImageSource");
            }
        }

        public bool SaveButtonEnabled
        {
            get => saveButtonEnabled;
            set
            {
                saveButtonEnabled = value;
                RaisePropertyChanged("SaveButtonEnabled");
            }
        }

        public bool SavingData
        {
            get => savingData;
            set
            {
                savingData = value;
                RaisePropertyChanged("SavingData");
            }
        }

        public bool DamageImageVisible
        {
            get => damageImageVisible;
            set
            {
                damageImageVisible = value;
                RaisePropertyChanged("DamageImageVisible");
            }
        }

        public DamageType SelectedDamageType
        {
            get => selectedDamageType;
            set
            {
                selectedDamageType = value;

                // At most one flag ends up true; None, or any other value outside these four,
                // clears all four.
                ScratchSelected = value == DamageType.Scratch;
                DingSelected = value == DamageType.Ding;
                PaintSelected = value == DamageType.Paint;
                DentSelected = value == DamageType.Dent;

                // Must run after the flags are set, because SetButtonIcons reads them to pick each
                // icon.
                SetButtonIcons();

                // Only ever enables the button; choosing None after another type leaves save
                // enabled.
                if (selectedDamageType != DamageType.None)
                    SaveButtonEnabled = true;
                
                RaisePropertyChanged("SelectedDamageType");
            }
        }

        public bool ScratchSelected
        {
            get => scratchSelected;
            set
            {
                scratchSelected = value;
                RaisePropertyChanged("ScratchSelected");
            }
        }

        public string ScratchIcon
        {
            get => scratchIcon;
            set
            {
                scratchIcon = value;
                RaisePropertyChanged("ScratchIcon");
            }
        }

        public bool DentSelected
        {
            get => dentSelected;
            set
            {
                dentSelected = value;
                RaisePropertyChanged("DentSelected");
            }
        }

        public string DentIcon
        {
            get => dentIcon;
            set
            {
                dentIcon = value;
                RaisePropertyChanged("DentIcon");
            }
        }

        public bool DingSelected
        {
            get => dingSelected;
            set
            {
                dingSelected = value;
                RaisePropertyChanged("DingSelected");
            }
        }

        public string DingIcon
        {
            get => dingIcon;
            set
            {
                dingIcon = value;
                RaisePropertyChanged("DingIcon");
            }
        }

        public bool PaintSelected
        {
            get => paintSelected;
            set
            {
                paintSelected = value;
                RaisePropertyChanged("PaintSelected");
            }
        }

        public string PaintIcon
        {
            get => paintIcon;
            set
            {
                paintIcon = value;
                RaisePropertyChanged("PaintIcon");
            }
        }

        public PickedFile AddMediaPickedFile
        {
            get => addMediaPickedFile;
            set
            {
                addMediaPickedFile = value;
                RaisePropertyChanged("AddMediaPickedFile");

                // AddMedia runs synchronously, and its callback runs on both success and failure.
                // It disposes the picked file and clears the backing field directly, so no change
                // notification is raised for the cleared value.
                if (addMediaPickedFile != null)
                {
                    AddMedia(addMediaPickedFile, result =>
                    {
                        addMediaPickedFile?.Dispose();
                        addMediaPickedFile = null;
                    });
                }
            }
        }

        public ICommand RemoveMediaClickedCommand
        {
            get => removeMediaClickedCommand;
            set
            {
                removeMediaClickedCommand = value;
                RaisePropertyChanged(() => RemoveMediaClickedCommand);
            }
        }

        public ICommand DamageTypeClickedCommand
        {
            get => damageTypeClickedCommand;
            set
            {
                damageTypeClickedCommand = value;
                RaisePropertyChanged(() => DamageTypeClickedCommand);
            }
        }

        public TradeInDamage DamageItem
        {
            get => damageItem;
            set
            {
                damageItem = value;
                RaisePropertyChanged("DamageItem");
            }
        }

        #endregion

        #region Private properties

        ICommand saveClickedCommand;


        ICommand cancelClickedCommand;

        ICommand removeMediaClickedCommand;

        ICommand damageTypeClickedCommand;

        PickedFile addMediaPickedFile;

        TradeInDamage damageItem;

        #endregion

        #region Constructors and disposal

        /// <summary>
        /// The damageItem passed in must not be null, since it is cloned and read below.
        /// SetButtonIcons runs before any selection, so all icons start in their unselected form.
        /// </summary>
        public TradeInDamageInfoPageModel(TradeInDamage damageItem) : base("Unknown Page", false)
        {
            tradeinDamageEndpoint = ClientService.AppEndpoint<TradeInDamage>("TradeInDamage");
            vehiclePhotoEndpoint = ClientService.AppEndpoint<VehiclePhoto>("VehiclePhoto");

            SaveClickedCommand = new ExtendedCommand(SaveDamageInfoButtonClicked, null);
            CancelClickedCommand = new ExtendedCommand(CancelButtonClicked, null);
            RemoveMediaClickedCommand = new ExtendedCommand<TradeInDamage>(RemoveMediaButtonClicked, null);
            DamageTypeClickedCommand = new ExtendedCommand<string>(DamageTypeButtonClicked, null);

            SaveButtonEnabled = false;
            
            SetButtonIcons();

            originalDamageItem = damageItem;

            // The view binds to the clone, so edits made before cancelling do not reach the
            // caller's object.
            DamageItem = damageItem.DeepClone<TradeInDamage>();

            // Skips the download when there is no image URL, for example on a new damage entry.
            if (!string.IsNullOrEmpty(DamageItem.ImageUrl))
            {
                var filename = Path.GetFileName(DamageItem.ImageUrl);
                // The cache path is the URL's file name under TempStoragePath/VehiclePhotos, e.g.
                // ".../abc.jpg" gives ".../VehiclePhotos/abc.jpg"; the callback shows the image
                // once it is loaded.
                string localCacheUri = Path.Combine(ServiceHelper.AppService.TempStoragePath, "VehiclePhotos/" + filename);

                UtilsHelper.ImageUtility.GetFromRemoteUri(new Uri(DamageItem.ImageUrl), imageSource =>
                {
                    DamageImageSource = imageSource;
                }, downloadFilePath: localCacheUri);
            }

            // Parses DamageId's decimal text. Enum.Parse accepts numeric strings, so any integer
            // yields an enum value, even one with no named member.
            SelectedDamageType = (DamageType) Enum.Parse(typeof(DamageType), damageItem.DamageId.ToString());

            SavingData = false;
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    tradeinDamageEndpoint?.Dispose();
                    vehiclePhotoEndpoint?.Dispose();

                    // Disposes the clone only; the caller's original item is left to its owner.
                    DamageItem?.Dispose();

                    tradeinDamageEndpoint = null;
                    vehiclePhotoEndpoint = null;

                    DamageImageSource = null;
                    DamageItem = null;

                    SaveClickedCommand = null;
                    CancelClickedCommand = null;
                    RemoveMediaClickedCommand = null;
                    DamageTypeClickedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion



        #region Private methods

        /// <summary>
        /// Copies the saved values onto the caller's instance, so anyone holding that reference
        /// sees the server's result, including a newly assigned Id.
        /// </summary>
        void UpdateOriginalItem()
        {
            originalDamageItem.Id = DamageItem.Id;
            originalDamageItem.DamageId = DamageItem.DamageId;
            originalDamageItem.Notes = DamageItem.Notes;
            originalDamageItem.ImageUrl = DamageItem.ImageUrl;
            originalDamageItem.Base64Image = DamageItem.Base64Image;
        }

        /// <summary>
        /// Runs as async void, so every failure is caught here: it is logged, the popup stays open,
        /// and the finally block resets the busy flags.
        /// </summary>
        async void SaveDamageInfoButtonClicked()
        {
            try
            {
                IsLoadingData = true;
                SavingData = true;

                // The photo was replaced on a stored record, so the record is deleted by its
                // current Id, and resetting Id to 0 forces the create branch below. If the delete
                // fails, it throws before the reset and updatePhoto stays true, so a retry deletes
                // again.
                if (updatePhoto)
                {
                    TradeInDamage clonedItem = DamageItem.DeepClone<TradeInDamage>();

                    await DeleteDamageItem(clonedItem);

                    DamageItem.Id = 0;
                    updatePhoto = false;
                }
                
                // Stores the enum's numeric value back into DamageId, the reverse of the parse in
                // the constructor.
                DamageItem.DamageId = (int)SelectedDamageType;

                // Id 0 means not yet stored: PutAsync creates the record, and PostAsync updates an
                // existing one. A null response, Success not true, or a null Result throws.
                if (DamageItem.Id == 0)
                {
                    var saveResponse = await tradeinDamageEndpoint.PutAsync(DamageItem);

                    if (saveResponse?.Success != true || saveResponse.Result == null)
                        throw new Exception("An exception occured while trying to save the vehicle damage.");

                    // Replaces the clone with the server's copy so the assigned Id carries into
                    // UpdateOriginalItem.
                    DamageItem = saveResponse.Result;
                }
                else
                {
                    var updateResponse = await tradeinDamageEndpoint.PostAsync(DamageItem);

                    if (updateResponse?.Success != true || updateResponse.Result == null)
                        throw new Exception("An exception occured while trying to save the vehicle damage.");

                    DamageItem = updateResponse.Result;
                }

                UpdateOriginalItem();

                // The sender is the original item, which receivers can match against the instance
                // they passed in.
                MessagingCenter.Send(originalDamageItem, "DamageSaved");

                await NavigationService.PopPopupPage();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "SaveDamageInfoButtonClicked"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the damage information")));
            }
            finally
            {
                SavingData = false;
                IsLoadingData = false;
            }
        }

        async void CancelButtonClicked()
        {
            await NavigationService.PopPopupPage();
        }

        /// <summary>
        /// Clears ImageUrl so the base64 data is what a save sends. A new item (Id 0) just carries
        /// the image in its create call, while a stored item is flagged for delete and re-create.
        /// </summary>
        void AddMedia(PickedFile pickedFile, Action<bool> callback)
        {
            try
            {
                if (pickedFile == null)
                    throw new Exception("There was an unknown exception while trying to add the photo.");

                DamageItem.ImageUrl = string.Empty;
                DamageItem.Base64Image = pickedFile.Base64Data;

                DamageImageSource = UtilsHelper.ImageUtility.GetFromBase64(DamageItem.Base64Image);

                updatePhoto = DamageItem.Id > 0;

                callback?.Invoke(true);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "AddMedia"), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "add the photo")));

                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// The parameter is ignored; the command always acts on DamageItem. With updatePhoto false,
        /// saving a stored item goes through the update branch with empty image fields.
        /// </summary>
        void RemoveMediaButtonClicked(TradeInDamage damageItem)
        {
            DamageImageSource = null;
            DamageItem.ImageUrl = string.Empty;
            DamageItem.Base64Image = string.Empty;
            updatePhoto = false;
        }

        /// <summary>
        /// Only Id is read from the item; a null or unsuccessful response throws to the caller's
        /// catch.
        /// </summary>
        async System.Threading.Tasks.Task DeleteDamageItem(TradeInDamage damageItem)
        {
            var deleteResponse = await tradeinDamageEndpoint.DeleteAsync(damageItem.Id.ToString());

            if (deleteResponse?.Success != true)
                throw new Exception("An exception occured while trying to update the damage.");
        }

        void DamageTypeButtonClicked(string damageType)
        {
            // The command parameter may be a member name or a number; a string that does not parse
            // throws ArgumentException, which is not caught here.
            SelectedDamageType = (DamageType) Enum.Parse(typeof(DamageType), damageType);
        }

        void SetButtonIcons()
        {
            // Each icon uses its "_selected" file when its flag is true, otherwise the plain file.
            ScratchIcon = ScratchSelected ? "u61386_selected.png" : "u61386.png";
            DingIcon = DingSelected ? "u61394_selected.png" : "u61394.png";
            PaintIcon = PaintSelected ? "u61410_selected.png" : "u61410.png";
            DentIcon = DentSelected ? "u61402_selected.png" : "u61402.png";
        }
        #endregion
    }
}
