// Stand-in for Plugin.Media's device implementation: this device has no camera, and its gallery
// gives no photo (as when the user cancels the picker).
using System;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            throw new NotSupportedException("No camera available.");
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            return Task.FromResult<MediaFile>(null);
        }
    }
}
