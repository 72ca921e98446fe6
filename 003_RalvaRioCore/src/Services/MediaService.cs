/*
 * Base for platform media services. It supplies overridable defaults for supported formats,
 * conversion abilities and video length, and declares abstract stitching, thumbnail and conversion
 * operations. ClearVideoStorage walks the local video folder and derives a company ID and a
 * customer ID from each video's folder path. It asks the file service whether the matching remote
 * file exists and deletes local copies that are saved remotely. When asked to remove unsaved
 * files, it first posts a delete-archive request for them to the "MobileVideo" endpoint through
 * DeleteVideoArchive, then deletes them locally. A failure on one file is counted and logged
 * without stopping the walk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Models.MediaModels;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    public abstract class MediaService : BaseService, IMediaService
    {
        protected readonly IFileService FileService;
        protected readonly IAppService AppService;
        protected readonly IClientService ClientService;
        /// <summary>
        /// Created once in the constructor and used only by DeleteVideoArchive.
        /// </summary>
        IEndpointService<VideoArchive> videoArchiveEndpoint;

        public virtual string PreferredVideoFormat => ".mp4";
        /// <summary>
        /// A new list is built on each read. ClearVideoStorage lowercases extensions before the
        /// lookup, so entries must be lowercase and include the dot.
        /// </summary>
        public virtual List<string> SupportedVideoFormats => new List<string>
        {
            ".3gp",
            ".mp4",
            ".m4v",
            ".mov"
        };

        public virtual List<string> ConvertibleExtensions => new List<string>
{
".mp4",
};

        public virtual bool SupportsPassThroughConversion => false;

        public virtual bool SupportsAspectRatioChanges => false;

        public virtual int MaxVideoLength => 90;

        public MediaService(IAppService appService, IClientService clientService, IFileService fileService,ILoggingService logger) : base(logger)
        {
            AppService = appService;
            ClientService = clientService;
            FileService = fileService;
            videoArchiveEndpoint = ClientService.AppEndpoint<VideoArchive>("MobileVideo");
        }
        public async Task<ClearStorageResult> ClearVideoStorage(bool removeUnsaved = false)
        {
            var result = new ClearStorageResult();
            try
            {
                // Lists files recursively. If this or anything else outside the per-file loop
                // throws, the error is logged and the result is returned with whatever counts it
                // holds.
                var allFiles = Directory.GetFiles(AppService.VideosStoragePath, "*.*", SearchOption.AllDirectories);

                // Path.GetExtension keeps the dot, so "clip.MOV" becomes ".mov" after ToLower and
                // matches.
                var validFiles = allFiles.Where(f => SupportedVideoFormats.Contains(Path.GetExtension(f)?.ToLower()));


                var files = validFiles.ToList();

                foreach (var file in files)
                {
                    try
                    {
                        var uri = new Uri(file);
                        // The iOS branch reads the third-from-last segment, so shorter paths are
                        // skipped without counting as errors.
                        if (uri.Segments.Length < 3)
                            continue;

                        string lastSegment = null;
                        string parentSegment = null;
                        int companyId = 0;
                        int customerId = 0;
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            // The iOS layout is .../companyId/customerId/file. Uri segments keep
                            // their trailing separator, so ".../12/345/a.mp4" gives segments
                            // "12/", "345/" and "a.mp4", and trimming yields "12" and "345".
                            lastSegment = uri.Segments[uri.Segments.Length - 3].Trim(Path.DirectorySeparatorChar);
                            parentSegment = uri.Segments[uri.Segments.Length - 2].Trim(Path.DirectorySeparatorChar);
                        }
                        else if (Device.RuntimePlatform == Device.Android)
                        {
                            // The Android layout is .../companyId_customerId/file. For example,
                            // "12_345/" trims to "12_345", which splits into "12" and "345". Any
                            // folder name that does not split into exactly two parts is skipped.
                            var id = uri.Segments[uri.Segments.Length - 2].Trim(Path.DirectorySeparatorChar);
                            if (string.IsNullOrEmpty(id))
                                continue;
                            var ids = id.Split("_");
                            if (ids.Length != 2)
                                continue;
                            lastSegment = ids[0];
                            parentSegment = ids[1];

                        }

                        // If either ID is not an integer, including on a platform that is neither
                        // iOS nor Android where both stay null, the file is skipped silently.
                        if (!int.TryParse(lastSegment, out companyId) || !int.TryParse(parentSegment, out customerId))
                            continue;

                        var assetID = $"{companyId}/{customerId}";
                        var name = Path.GetFileName(file);
                        // With companyId 12, customerId 345 and name "a.mp4", the remote name is
                        // "12/345_a.mp4".
                        var fileName = $"{assetID}_{name}";

                        var exists = await FileService.RemoteFileExists(fileName, false);
                        // A file that exists remotely is always deleted locally. A file missing
                        // remotely is kept unless removeUnsaved is set.
                        if (!exists && !removeUnsaved) // only clear saved files
                            continue;
                        else if (!exists && removeUnsaved)// we should delete unsaved files created by mobile that have been abandoned
                        {
                            // The archive name drops the company part, giving "345_a.mp4" in the
                            // example above.
                            var videoName = $"{customerId}_{name}";
                            var videoArchive = new VideoArchive
                            {
                                CompanyId = companyId,
                                CustomerId = customerId,
                                Name = videoName
                            };
                            // DeleteVideoArchive catches its own errors and returns a bool that is
                            // not checked here, so the local delete goes ahead whatever the server
                            // answered.
                            await DeleteVideoArchive(videoArchive);
                        }
                        File.Delete(file);
                        result.DeletedCount++;
                    }
                    catch (Exception e)
                    {
                        // Per-file failures increase ErrorCount only and do not change
                        // DeletedCount.
                        result.ErrorCount++;
                        LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ClearVideoStorage))));
                    }
                }

                result.TotalFiles = files.Count;
                // Success is true when no supported files were found, or when at least one was
                // deleted. For example, five files all kept as unsaved give false.
                result.Success = result.TotalFiles == 0 ? true : result.DeletedCount > 0;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ClearVideoStorage))));
            }
            return result;
        }
        private async Task<bool> DeleteVideoArchive(VideoArchive videoArchive)
        {
            var success = false;
            try
            {
                var query = new VideoQuery
                {
                    Method = VideoQuery.Methods.DeleteArchive
                };
                // The archive is posted to the endpoint with the DeleteArchive method in the
                // query.
                var response = await videoArchiveEndpoint.PostAsync<UploadVideoModel, VideoArchive>(videoArchive, false, null, false, query);

                var exceptionMsg = "There was an unknown exception while trying delete the video archive.";
                var archiveInfo = $"(CompanyId={videoArchive.CompanyId}, CustomerId={videoArchive.CustomerId}, FileName={videoArchive.Name})";

                // The call fails on a null response, a Success that is not true, a null Result, or
                // a Result id of 0. In the id case the server's FriendlyMessage is used when it is
                // not empty. Each failure is thrown, logged below, and leads to a return of false.
                if (response?.Success != true || response.Result == null)
                    throw new Exception(exceptionMsg + " " + archiveInfo);

                if (response.Result.id == 0)
                    throw new Exception(StringUtility.IsNullOrEmptyCoalescing(response.Result.FriendlyMessage, exceptionMsg) + " " + archiveInfo);

                success = true;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(DeleteVideoArchive))));
            }
            return success;
        }

        /// <summary>
        /// The remaining members are implemented by each platform's subclass.
        /// </summary>
        public abstract System.Threading.Tasks.Task<bool> StitchVideos(List<string> paths, string outputFile);

        public abstract ImageSource GetVideoThumbnail(string path);
        public abstract Task<MediaConversionResponse> ConvertTo(string inputFile, string extension, bool allowPassThrough = true, bool allowAspectRatioChanges = false, bool overwriteInputFile = false, bool deleteInputFile = true);
    }
}
