/*
 * Loads, adds, edits and reorders the photos of one vehicle, held in the VehicleImages collection
 * that the page shows. InitializeData takes the vehicle id and VIN from a Vehicle or TradeIn, then
 * LoadData fetches the photos through the single-photo endpoint. AddImageClicked lets the user
 * take or pick a photo, reads its bytes and posts it as base64 through UploadImage. Drag-and-drop
 * arrives as CollectionViewMessage notifications while subscribed: Android moves items during
 * Over, iOS moves them on Drop, and a valid Drop on either platform saves every photo's order
 * through SaveAll over the array endpoint. Each server call catches and logs its own failures
 * instead of rethrowing.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using FreshMvvm;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using RalvaRio.Util.Extensions;
using static RalvaRio.Util.Helpers.Constants.Logging;

namespace RalvaRio.Core.PageModels
{
    public class EditImagePageModel : DataAwarePageModel
    {
        #region Services
        /// <summary>
        /// Both endpoints use the same "VehiclePhoto" route. This one is typed for single photos
        /// and serves the GET in LoadData and the POST in UploadImage, while the array-typed one
        /// below carries the batch PUTs of UpdateImage and SaveAll.
        /// </summary>
        IEndpointService<VehicleInvetoryPhoto> vehiclePhotoEndpoint;
        
        IEndpointService<VehicleInvetoryPhoto[]> vehiclePhotoListEndpoint;

        #endregion

        #region Commands

        public ICommand AddImageClickedCommand { get; }

        #endregion

        #region Properties

        bool hasHeader { get { return false; } }

        /// <summary>
        /// Read by AdjustTargetIndex: while true, an Android target index equal to the image count
        /// is pulled back onto the last image.
        /// </summary>
        bool hasFooter { get { return true; } }

        /// <summary>
        /// Stays 0 until InitializeData finds a Vehicle or TradeIn, and LoadData fetches nothing
        /// while it is not positive.
        /// </summary>
        int vehicleId = 0;

        string vin = null;

        public SmartCollection<VehicleInvetoryPhoto> VehicleImages { get; }

        #endregion

        #region Private Members

        /// <summary>
        /// Keeps Subscribe from registering the MessagingCenter handler twice; Unsubscribe clears
        /// it so a later Subscribe registers again.
        /// </summary>
        bool isSubscribed;

        #endregion

        #region Constructor

        public EditImagePageModel() : base()
        {
            vehiclePhotoEndpoint = ClientService.AppEndpoint<VehicleInvetoryPhoto>("VehiclePhoto");

            vehiclePhotoListEndpoint = ClientService.AppEndpoint<VehicleInvetoryPhoto[]>("VehiclePhoto");

            VehicleImages = new SmartCollection<VehicleInvetoryPhoto>();

            AddImageClickedCommand = new Command(AddImageClicked);
        }

        #endregion

        /// <summary>
        /// Any other initData type leaves vehicleId and vin as they were before LoadData runs.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            if (initData is Vehicle)
            {
                Vehicle vehicle = initData as Vehicle;
                // Id must hold a value, because Value on an empty nullable throws
                // InvalidOperationException.
                vehicleId = vehicle.Id.Value;
                vin = vehicle.Vin;
            }
            else if (initData is TradeIn)
            {
                TradeIn tradeIn = initData as TradeIn;
                vehicleId = tradeIn.TradeInVehicleId;
                vin = tradeIn.Vin;
            }

            await LoadData();

            return false;
        }

        protected override void Subscribe()
        {
            // If Already Subscribed then return...
            if (isSubscribed) return;

            isSubscribed = true;

            base.Subscribe();

            // The handler is an async lambda, so each message's reorder and save run without the
            // sender waiting on them.
            MessagingCenter.Subscribe<CollectionViewMessage>(this, "CollectionViewMessage", async message => { await OnCollectionViewMessage(message); });
        }

        protected override void Unsubscribe()
        {
            isSubscribed = false;
            MessagingCenter.Unsubscribe<CollectionViewMessage>(this, "CollectionViewMessage");
            base.Unsubscribe();
        }

        #region Public Methods

        public async Task LoadData()
        {
            try
            {
                // With no vehicle id, nothing is fetched and VehicleImages keeps whatever it
                // already holds.
                if (vehicleId > 0)
                {
                    IsLoadingData = true;
                    VehicleInventoryPhotoQuery query = new VehicleInventoryPhotoQuery { VehicleId = vehicleId };

                    DefaultResponse<VehicleInvetoryPhoto> response = await vehiclePhotoEndpoint.GetAsync(query, false);

                    if (response?.Success == true
                        && response.Results != null)
                    {
                        // Order is renumbered from the position in the server's result, so three
                        // returned photos get 0, 1 and 2 whatever order values they arrived with.
                        int i = 0;
                        foreach (VehicleInvetoryPhoto photo in response.Results)
                        {
                            photo.parent = this;
                            photo.Order = i++;
                        }

                        // Reset is reached only on a successful response with results. A failed or
                        // null response takes the throw below, the catch logs it, and the current
                        // images stay as they were.
                        VehicleImages.Reset(response.Results);
                    }
                    else
                    {
                        throw new Exception("There was an unknown exception while trying to get the vehicle photos.");
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "LoadData"), string.Format(ExceptionMessages.GenericExceptionFormat, "load the data"), true));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Runs as the command handler and returns async void, so every failure has to be caught
        /// and logged here because no caller can observe it.
        /// </summary>
        async void AddImageClicked()
        {
            try
            {
                string result = await UtilsHelper.PageUtility.DisplayActionSheet("Select option", new List<string> { "Take Photo", "Open Photo" }, "Cancel");

                // A null or blank choice, such as a dismissed sheet, is treated the same as Cancel
                // and does nothing.
                if (!string.IsNullOrWhiteSpace(result)
                    && result != "Cancel")
                {
                    MediaFile photo = null;
                    if (result == "Take Photo")
                    {
                        // Take Photo
                        photo = await CrossMedia.Current.TakePhotoAsync(
                        new StoreCameraMediaOptions
                        {
                            RotateImage = true,
                            PhotoSize = PhotoSize.Small,
                            AllowCropping = false,
                            CompressionQuality = 70
                        });
                    }
                    else
                    {
                        // Select Photo
                        PickMediaOptions options = new PickMediaOptions
                        {
                            PhotoSize = PhotoSize.Small
                        };
                        photo = await CrossMedia.Current.PickPhotoAsync(options);
                    }

                    // A null MediaFile, which is what a cancelled capture or pick returns, ends
                    // the flow without an upload.
                    if (photo != null)
                    {
                        string fileName = GetOriginalFileName(photo.Path);

                        byte[] buffer = new byte[0x100];
                        // This returns null if the stream cannot be read.
                        // Convert.ToBase64String(null) in UploadImage then throws
                        // ArgumentNullException, which that method catches and logs.
                        buffer = GetPhotoByteArray(photo);

                        await UploadImage(photo, buffer, fileName);
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "AddImageClicked"), string.Format(ExceptionMessages.GenericExceptionFormat, "add media"), true));
            }
        }

        /// <summary>
        /// Copies the whole photo stream into memory. It returns null for a null photo or when
        /// reading fails, after logging the failure.
        /// </summary>
        byte[] GetPhotoByteArray(MediaFile photo)
        {
            try
            {
                if (photo != null)
                {
                    Stream stream = photo.GetStream();
                    using (var memoryStream = new MemoryStream())
                    {
                        stream.CopyTo(memoryStream);
                        return memoryStream.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "GetPhotoByteArray"), string.Format(ExceptionMessages.GenericExceptionFormat, "get the photo image data"), true));
            }

            return null;
        }

        async Task UploadImage(MediaFile photo, byte[] buffer, string name)
        {
            try
            {
                IsLoadingData = true;

                // Order comes from the Increment extension over the active images only, so
                // inactive photos do not affect it.
                VehicleInvetoryPhoto photoObject = new VehicleInvetoryPhoto
                {
                    id = 0,
                    Id = 0,
                    Active = true,
                    Export = false,
                    Label = name,
                    OriginalPhotoName = name,
                    base64Image = Convert.ToBase64String(buffer),
                    Order = VehicleImages.Where(image => image.Active).Increment(image => image.Order),
                    VIN = vin,
                    VehicleId = vehicleId
                };

                // On success the server's returned object is added rather than photoObject, and
                // its parent is pointed back at this page model. It is appended at the end of
                // VehicleImages.
                DefaultResponse<VehicleInvetoryPhoto> response = await vehiclePhotoEndpoint.PostAsync(photoObject, false);

                if (response?.Success == true
                    && response.Result != null)
                {
                    response.Result.parent = this;
                    VehicleImages.Add(response.Result);
                }
                else
                {
                    throw new Exception("There was an unknown exception while trying to add the photo.");
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "UploadImage"), string.Format(ExceptionMessages.GenericExceptionFormat, "add the photo"), true));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Keeps the text after the last '/': "a/b/photo.jpg" gives "photo.jpg", and a path with no
        /// '/' comes back whole. A null path throws NullReferenceException.
        /// </summary>
        string GetOriginalFileName(string path)
        {
            return path.Split('/').LastOrDefault();
        }

        /// <summary>
        /// Sends the one photo as a single-element array through the list PUT. The returned array
        /// is only checked for presence, and VehicleImages is not changed locally.
        /// </summary>
        public async Task UpdateImage(VehicleInvetoryPhoto photo)
        {
            try
            {
                IsLoadingData = true;

                DefaultResponse<VehicleInvetoryPhoto[]> response = await vehiclePhotoListEndpoint.PutAsync(new VehicleInvetoryPhoto[] { photo }, false);

                if (response?.Success != true
                    || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to update the photo.");
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "UpdateImage"), string.Format(ExceptionMessages.GenericExceptionFormat, "update the photo"), true));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        async Task OnCollectionViewMessage(CollectionViewMessage message)
        {
            try
            {
                // The index is adjusted once up front because both the Over and the Drop branches
                // use it.
                int targetIndex = AdjustTargetIndex(message.TargetIndex);

                if (message.Action == CollectionViewMessage.ActionTypes.DragStarted)
                {
                    // Only Android dims the dragged item, on the main thread, and DragCompleted
                    // below restores full opacity.
                    if (Device.RuntimePlatform == "Android")
                    {
                        ThreadHelper.InvokeOnMainThread(() => { VehicleImages[message.SourceIndex].Opacity = 0.5; });
                    }

                    return;
                }

                if (message.Action == CollectionViewMessage.ActionTypes.DragCompleted)
                {
                    if (Device.RuntimePlatform == "Android")
                    {
                        ThreadHelper.InvokeOnMainThread(() => { VehicleImages[message.SourceIndex].Opacity = 1; });
                    }

                    return;
                }

                if (message.Action == CollectionViewMessage.ActionTypes.Over)
                {
                    // Android moves the item live while it hovers so the grid follows the finger,
                    // but it saves nothing until Drop.
                    if (CanMove(message.SourceIndex, targetIndex))
                    {
                        if (Device.RuntimePlatform == "Android")
                        {
                            VehicleImages.Move(message.SourceIndex, targetIndex);
                        }
                    }

                    return;
                }

                if (message.Action == CollectionViewMessage.ActionTypes.Drop)
                {
                    // iOS moves the item only at Drop. A valid Drop on any platform then saves the
                    // new order.
                    if (CanMove(message.SourceIndex, targetIndex))
                    {
                        if (Device.RuntimePlatform == "iOS")
                        {
                            VehicleImages.Move(message.SourceIndex, targetIndex);
                        }

                        await SaveAll();
                    }

                    return;
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "OnCollectionViewMessage"), string.Format(ExceptionMessages.GenericExceptionFormat, "re-arrange the photos"), true));
            }
        }
        /// <summary>
        /// Android only. With a footer, an index equal to the image count becomes the last
        /// position: for 5 images, 5 becomes 4. Other platforms get the index back unchanged.
        /// </summary>
        int AdjustTargetIndex(int index)
        {
            if (Device.RuntimePlatform != "Android")
            {
                return index;
            }

            if (index == VehicleImages.Count && hasFooter)
            {
                index--;
            }

            return index;
        }
        /// <summary>
        /// A move is allowed only when both indexes fall in 0..Count-1 and differ. With 3 images,
        /// (0,3) and (1,1) are refused and (0,2) is allowed.
        /// </summary>
        bool CanMove(int sourceIndex, int targetIndex)
        {
            // Invalid source index...
            if (sourceIndex < 0 || sourceIndex >= VehicleImages.Count)
            {
                return false;
            }

            // Invalid target index...
            if (targetIndex < 0 || targetIndex >= VehicleImages.Count)
            {
                return false;
            }

            // Not really a move...
            if (sourceIndex == targetIndex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Active images are renumbered in their current collection order, while inactive ones keep
        /// their old Order. For example, A active, B inactive and C active give A 0 and C 1, and B
        /// is left unchanged. All images, inactive ones included, are then PUT.
        /// </summary>
        public async Task SaveAll(bool reset = false)
        {
            try
            {
                IsLoadingData = true;

                int order = 0;
                VehicleImages.Where(image => image.Active).ForEach(image => image.Order = order++);

                DefaultResponse<VehicleInvetoryPhoto[]> response = await vehiclePhotoListEndpoint.PutAsync(VehicleImages.ToArray(), false);

                if (response?.Success != true
                    || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to save the photo order changes.");
                }

                // Runs only after a successful PUT. It rebuilds the collection from the active
                // images sorted by Order, which drops the inactive ones from view.
                if (reset)
                {
                    List<VehicleInvetoryPhoto> photos = VehicleImages.Where(image => image.Active).OrderBy(image => image.Order).ToList();
                    VehicleImages.Reset(photos);
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), "SaveAll"), string.Format(ExceptionMessages.GenericExceptionFormat, "save the photo order changes"), true));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        #endregion
    }
}
