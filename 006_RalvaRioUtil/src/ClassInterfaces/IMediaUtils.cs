/*
 * Declares media operations to implement per platform: joining and trimming videos, making
 * thumbnails, and sizing, downloading and converting files.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PCLStorage;
using Xamarin.Forms;
namespace RalvaRio.Util.ClassInterfaces
{
    public interface IMediaUtils
    {
        void StichVideos(List<string> paths, string outputFile);
        ImageSource MediaThumbnail(string path);
        Task<long?> GetFileSize(string url);
        Task<string> DownloadFile(string url, string output, IFolder outputFolder);
        Task<bool> ConvertForSave(string url, string userOutputPath = null);
        /// <summary>
        /// Both parameters are typed object, so implementers must cast them.
        /// </summary>
        void TrimVideo(object model, object sender); 
    }
}
