/*
 * Forwards video stitching, thumbnails, save conversion and trimming to the platform's
 * IMediaUtils. On each call it asks DependencyService for a new instance. DownloadFile is the only
 * part done here: it fetches a URL with HttpClient and writes the bytes to a PCLStorage folder.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PCLStorage;
using Xamarin.Forms;
using Forms_ImageSource = Xamarin.Forms.ImageSource;
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.Services {
    public class MediaUtils {
        public MediaUtils() {
        }

        public void StichVideos(List<string> paths, string outputPath) {
            // DependencyFetchTarget.NewInstance creates a new platform object for this call
            // instead of reusing a shared one.
            DependencyService.Get<IMediaUtils>(DependencyFetchTarget.NewInstance).StichVideos(paths, outputPath);
        }

        public Forms_ImageSource MediaThumbnail(string path) {
            return DependencyService.Get<IMediaUtils>(DependencyFetchTarget.NewInstance).MediaThumbnail(path);
        }

        public async Task<bool> ConvertForSave(string path, string userOutputPath = null) {
            return await DependencyService.Get<IMediaUtils>(DependencyFetchTarget.NewInstance).ConvertForSave(path, userOutputPath);
        }

        public long? GetFileSize(string url) {
            return 1;
        }

        /// <summary>
        /// The whole response body is read into memory before anything is written. Because of
        /// GenerateUniqueName, an existing file named output is kept and a new name is chosen, so
        /// the returned path can differ from output. Any failure is logged and null is returned.
        /// </summary>
        public async Task<string> DownloadFile(string url, string output, IFolder outputFolder) {

            try {
                using (HttpClient client = new HttpClient()) {
                    // Every request sends a fixed browser-style User-Agent header.
                    client.DefaultRequestHeaders.Add("User-Agent",
                    "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.2;WOW64; Trident / 6.0)");
                    byte[] resp = await client.GetByteArrayAsync(url);
                    IFile file = await outputFolder.CreateFileAsync(
                    output, CreationCollisionOption.GenerateUniqueName);
                    using (var sos = await file.OpenAsync(
                    PCLStorage.FileAccess.ReadAndWrite)) {
                        sos.Write(resp, 0, resp.Length);
                    }
                    return file.Path;
                }
            }
            catch (Exception xcp) {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(xcp, ServiceHelper.LoggingService.CallerFullName(GetType(), "DownloadFile"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "download the media")));
            }
            return null;
        }

        public void TrimVideo(object model, object sender) {
            DependencyService.Get<IMediaUtils>(DependencyFetchTarget.NewInstance).TrimVideo(model, sender);
        }
    }
}
