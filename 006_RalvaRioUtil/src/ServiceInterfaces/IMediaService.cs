/*
 * Video media contract that reports supported formats, conversion capabilities and maximum length,
 * builds thumbnails, joins clips into one file, converts formats and clears stored videos.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IMediaService
    {
        List<string> ConvertibleExtensions { get; }
        string PreferredVideoFormat { get; }
        List<string> SupportedVideoFormats { get; }
        bool SupportsPassThroughConversion { get; }
        bool SupportsAspectRatioChanges { get; }
        int MaxVideoLength { get; }

        ImageSource GetVideoThumbnail(string path);
        Task<bool> StitchVideos(List<string> paths, string outputFile);
        /// <summary>
        /// Defaults: allowPassThrough true, allowAspectRatioChanges false, overwriteInputFile
        /// false, deleteInputFile true.
        /// </summary>
        Task<MediaConversionResponse> ConvertTo(string inputFile, string extension, bool allowPassThrough = true,
            bool allowAspectRatioChanges = false, bool overwriteInputFile = false, bool deleteInputFile = true);

        Task<ClearStorageResult> ClearVideoStorage(bool removeUnsaved = false);
    }
}
