/*
 * Bindable holder for a customer's photo that loads its image lazily. Reading CustomerImage first
 * tries a cached file under the app's customer photo storage path, named after the last segment of
 * the URL. It then asks ImageUtility to fetch the remote URL, and that callback sets CustomerImage
 * and raises the change notification. ImageUrlValid controls the URL that readers see, while
 * LocalPhotoPath works from the raw stored URL.
 */
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.PageModels;
using System;
using System.IO;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
    public class CustomerDisplayPhoto : BaseBindableObject
    {

        private string imageUrl;
        public string ImageUrl
        {
            get
            {
                // Returns null unless ImageUrlValid is set. This also stops ImageFromFile from
                // starting a remote fetch, because it skips null or empty URLs.
                if (!this.ImageUrlValid)
                {
                    return null;
                }
                return imageUrl;
            }
            set
            {
                imageUrl = value;
            }
        }

        private void ImageFromFile(string imageUrl)
        {
            if(!string.IsNullOrEmpty(imageUrl))
            {
                ImageUtility.GetFromRemoteUri(new System.Uri(imageUrl), new System.Action<ImageSource>((imageSource) => { this.CustomerImage = imageSource; }), true, this.LocalPhotoPath, TimeSpan.FromDays(1));
            }
            
        }

        private ImageSource customerImage;
        [JsonIgnore]
        public ImageSource CustomerImage
        {
            get
            {
                // File.Exists is false for a null LocalPhotoPath. Every read retries while no
                // image has been set. The remote request starts even when a local file was found,
                // so its callback can later replace the file-based image.
                if (customerImage == null)
                {
                    if(File.Exists(LocalPhotoPath))
                    {
                        customerImage = ImageSource.FromFile(LocalPhotoPath);
                    }
                   ImageFromFile(ImageUrl);
                }

                return customerImage;
            }
            set
            {
                customerImage = value;
                this.RaisePropertyChanged(nameof(CustomerImage));
            }
        }

        public string LocalPhotoPath
        {
            get
            {
                string path = null;
                if (!string.IsNullOrEmpty(this.imageUrl))
                {
                    string fileName = Path.GetFileName(this.imageUrl);
                    path = Path.Combine(ServiceHelper.AppService.CustomerPhotosStoragePath, fileName);
                }
                return path;
            }
        } 

        public string Initials
        {
            get;
            set;
        }

        public bool ImageUrlValid { get; set; }
    }
}
