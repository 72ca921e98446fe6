// Stand-in for Plugin.Media.Abstractions.IMedia: taking a photo or recording a video with the camera, or picking a photo.
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}
