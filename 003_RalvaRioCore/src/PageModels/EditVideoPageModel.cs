/*
 * Loads a customer's videos from the MobileVideo endpoint into Videos, links each one back to this
 * page model, and runs recording, joining, trimming, audio, playback, sending and deletion through
 * commands. The commands that act on one video use the first selected video, and their can-execute
 * checks read the IsSelected flags. Trim and audio set Pending and push their own page; the result
 * comes back through ReturnData, which clears Pending and puts the output file in place, and after
 * a failure it can re-enter StartAction with isRetry true. Downloads and uploads finish in
 * callbacks that are marshalled to the main thread, and list changes and sends refresh the
 * commands through RaiseCanExecuteChanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Services;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// A customer's videos (MobileVideo): record (the camera), join the selected clips (converted
    /// to the preferred format, then stitched), play, trim (a sent video is downloaded to its LocalPath first), add
    /// audio, send (uploaded to S3 under its RemoteKey, then saved) and delete. Trimming and audio
    /// are done on their own pages, which hand a ReturnArgs back; a failed step is offered once more.
    /// Local files are kept in VideosStoragePath under "companyId_customerId".
    /// </summary>
    public class EditVideoPageModel : DataAwarePageModel
    {
        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }
        }

        /// <summary>
        /// The step that was started on a video and is waiting for its page to come back.
        /// </summary>
        public class PendingAction
        {
            public enum ActionTypes
            {
                Audio,
                Trim
            }

            public ActionTypes ActionType { get; set; }
            public CustomerVideoModel VideoModel { get; set; }
        }

        /// <summary>
        /// What the audio and trimmer pages return: Success, Canceled, or neither for a failure.
        /// </summary>
        public class ReturnArgs
        {
            public CustomerVideoModel VideoModel { get; set; }
            public string OutputFilePath { get; set; }
            public PendingAction.ActionTypes ActionType { get; set; }
            public bool IsRetry { get; set; }
            public bool Success { get; set; }
            public bool Canceled { get; set; }
        }

        private IEndpointService<CustomerVideoModel> videoEndpoint;

        public ALNOVIACustomer Customer { get; private set; }
        /// <summary>
        /// Filled by Reset on load, added to at index 0 by AddVideo and shrunk by Delete; it is
        /// disposed with the page model.
        /// </summary>
        public SmartCollection<CustomerVideoModel> Videos { get; } = new SmartCollection<CustomerVideoModel>();
        public PendingAction Pending { get; private set; }
        /// <summary>
        /// Only the first selected video counts here, so Play, Send, Delete and AddAudio each act
        /// on one video even while Join has several selected.
        /// </summary>
        public CustomerVideoModel SelectedVideo => Videos.FirstOrDefault(video => video.IsSelected);

        /// <summary>
        /// Joins the company and customer ids with a slash. For example, company 7 and customer 42
        /// give "7/42", and a missing user or customer leaves its part empty. AddVideo stores this
        /// value on each new model.
        /// </summary>
        private string UniquePathPart => $"{ClientService.CurrentUser?.CurrentCompanyId}/{Customer?.id}";
        /// <summary>
        /// The slash becomes an underscore so that the pair names one folder, for example "7_42",
        /// directly under VideosStoragePath.
        /// </summary>
        private string VideoFolder => Path.Combine(ServiceHelper.AppService.VideosStoragePath, UniquePathPart.Replace("/", "_"));

        public ExtendedCommand RecordCommand { get; }
        public ExtendedCommand JoinCommand { get; }
        public ExtendedCommand SendCommand { get; }
        public ExtendedCommand<CustomerVideoModel> TrimCommand { get; }
        public ExtendedCommand AddAudioCommand { get; }
        public ExtendedCommand PlayCommand { get; }
        public ExtendedCommand DeleteCommand { get; }

        public EditVideoPageModel() : base("Videos")
        {
            // This endpoint is disposed and set to null in Dispose.
            videoEndpoint = ClientService.AppEndpoint<CustomerVideoModel>("MobileVideo");
            RecordCommand = new ExtendedCommand(Record);
            // Joining needs at least two selected clips.
            JoinCommand = new ExtendedCommand(Join, () => Videos.Count(video => video.IsSelected) > 1);
            // With no selection the comparison is against null, not false, so Send is enabled only
            // for a selected video that has not been saved yet.
            SendCommand = new ExtendedCommand(Send, () => SelectedVideo?.IsSaved == false);
            // Trim takes its video from the command parameter instead of the selection, and it has
            // no can-execute check.
            TrimCommand = new ExtendedCommand<CustomerVideoModel>(video => StartAction(PendingAction.ActionTypes.Trim, video, false));
            AddAudioCommand = new ExtendedCommand(() => StartAction(PendingAction.ActionTypes.Audio, SelectedVideo, false), () => SelectedVideo != null);
            PlayCommand = new ExtendedCommand(Play, () => SelectedVideo != null);
            DeleteCommand = new ExtendedCommand(Delete, () => SelectedVideo != null);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // If initData is not an InitArgs, Customer is null and the query runs with a null
            // CustomerId.
            Customer = (initData as InitArgs)?.Customer;
            RaisePropertyChanged(nameof(Customer));
            var response = await videoEndpoint.GetAsync(new VideoQuery { CustomerId = Customer?.id, Method = VideoQuery.Methods.GetList });
            // A missing response or missing results become an empty array, so Reset still clears
            // the list.
            var videos = response?.Results ?? new CustomerVideoModel[0];
            // Each video keeps a reference back to this page model.
            foreach (var video in videos)
                video.PageModel = this;
            Videos.Reset(videos);
            RaiseCanExecuteChanged();
            // The list is shown even on failure; only the return value reports that the load
            // failed.
            return response?.Success ?? false;
        }

        /// <summary>
        /// A finished step puts the new file in the video's place, unsaved; a failed one is offered
        /// again once, and a failed retry is reported.
        /// </summary>
        public override Task<bool> ReturnData(object returnedData)
        {
            var args = returnedData as ReturnArgs;
            if (args == null)
                return Task.FromResult(false);

            // Pending is cleared for every returned outcome, including a cancel.
            Pending = null;
            if (args.Success)
            {
                // The output file becomes the video's local copy. IsSaved is set to false so that
                // the changed video has to be sent again.
                args.VideoModel.LocalPath = args.OutputFilePath;
                args.VideoModel.IsSaved = false;
                // A thumbnail is made only when a media service is registered; otherwise the old
                // thumbnail stays.
                if (ServiceHelper.CanResolveService<IMediaService>())
                    args.VideoModel.ThumbnailSource = ServiceHelper.MediaService.GetVideoThumbnail(args.OutputFilePath);
            }
            else if (!args.Canceled)
            {
                // Picks the wording for the messages, for example "Unable to trim the video."
                var step = args.ActionType == PendingAction.ActionTypes.Trim ? "trim" : "add audio to";
                if (args.IsRetry)
                    DisplayAlert(PageTitle, $"Unable to {step} the video.", "OK");
                else
                    DisplayConfirmation(PageTitle, $"Unable to {step} the video. Would you like to try again?",
                        retry => { if (retry) StartAction(args.ActionType, args.VideoModel, true); });
            }
            // Both a cancel and a failure return false.
            return Task.FromResult(args.Success);
        }

        public void RaiseCanExecuteChanged()
        {
            // Record and Trim have no can-execute check, so they are not refreshed here.
            JoinCommand.ChangeCanExecute();
            SendCommand.ChangeCanExecute();
            AddAudioCommand.ChangeCanExecute();
            PlayCommand.ChangeCanExecute();
            DeleteCommand.ChangeCanExecute();
        }

        private async void StartAction(PendingAction.ActionTypes actionType, CustomerVideoModel video, bool isRetry)
        {
            // AddAudio passes SelectedVideo, and Trim passes its command parameter; either can be
            // null.
            if (video == null)
                return;

            // A sent video that is not on the device is downloaded to its LocalPath first.
            if (string.IsNullOrEmpty(video.LocalPath))
            {
                // LocalPath is set to the download target before the download starts. On failure
                // it is reset to null so that the next attempt downloads again.
                video.LocalPath = Path.Combine(VideoFolder, video.FileName);
                Directory.CreateDirectory(VideoFolder);
                video.SetBusyStatus(true, "Downloading...");
                // On success the callback calls StartAction again. LocalPath is now filled, so
                // that second call goes on to push the page.
                ServiceHelper.FileService.DownloadFile(video, video.RemoteKey, result => ThreadHelper.InvokeOnMainThread(() =>
                {
                    video.SetBusyStatus(false);
                    if (result.Success)
                        StartAction(actionType, video, isRetry);
                    else
                    {
                        video.LocalPath = null;
                        DisplayAlert(PageTitle, "Unable to download the video.", "OK");
                    }
                }));
                // No page is pushed until the download has finished.
                return;
            }

            // Pending is set before the push so that it describes the step whose page is open.
            Pending = new PendingAction { ActionType = actionType, VideoModel = video };
            if (actionType == PendingAction.ActionTypes.Trim)
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VideoTrimmerPageModel, VideoTrimmerPageModel.InitArgs>(
                    new VideoTrimmerPageModel.InitArgs { VideoModel = video, IsRetry = isRetry }, true));
            else
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VideoAudioPageModel, VideoAudioPageModel.InitArgs>(
                    new VideoAudioPageModel.InitArgs { VideoModel = video, IsRetry = isRetry }, true));
        }

        private async void Play()
        {
            // Both the remote and the local path are passed, so the player gets a saved video's
            // remote path as well as any local copy.
            var video = SelectedVideo;
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VideoPlayerPageModel, VideoPlayerModel>(
                new VideoPlayerModel { RemotePath = video.RemotePath, LocalPath = video.LocalPath }, true));
        }

        private async void Delete()
        {
            var video = SelectedVideo;
            // A video that was never sent is only on the device.
            if (video.IsSaved)
            {
                // A saved video is deleted on the server first. If that fails, the method returns
                // before touching the remote file, the local file or the list.
                var response = await videoEndpoint.DeleteAsync(new VideoDeleteQuery { VideoId = video.id });
                if (response?.Success != true)
                {
                    DisplayAlert(PageTitle, "Unable to delete the video.", "OK");
                    return;
                }
                // The remote file is removed only after the server record has been deleted.
                await ServiceHelper.FileService.DeleteRemoteFile(video.RemoteKey, FileService.AWS_DELETED_VIDEO_PLACEHOLDER_KEY);
            }
            // A video that was never downloaded or recorded here has no local file to remove.
            if (!string.IsNullOrEmpty(video.LocalPath))
                await ServiceHelper.FileService.DeleteFile(video.LocalPath);
            Videos.Remove(video);
            RaiseCanExecuteChanged();
        }

        private async void Record()
        {
            // The requested length is MaxVideoLength in seconds. A null file, for example when
            // recording is cancelled, ends the method with no change.
            var file = await CrossMedia.Current.TakeVideoAsync(new StoreVideoOptions { DesiredLength = TimeSpan.FromSeconds(ServiceHelper.MediaService.MaxVideoLength) });
            if (file == null)
                return;

            Directory.CreateDirectory(VideoFolder);
            // The recording is copied into the customer's folder under its own file name,
            // overwriting any file of that name.
            var path = Path.Combine(VideoFolder, Path.GetFileName(file.Path));
            if (!await ServiceHelper.FileService.CopyFile(file.Path, path, true))
            {
                DisplayAlert(PageTitle, "Unable to record the video.", "OK");
                return;
            }
            AddVideo(path);
        }

        private async void Join()
        {
            // The clips are first converted to the one preferred format, so their tracks can be
            // appended to each other.
            var clips = Videos.Where(video => video.IsSelected).ToList();
            // The name carries the current time to the second and ends with PreferredVideoFormat,
            // so two joins in the same second would get the same path.
            var path = Path.Combine(VideoFolder, $"VID_{DateTime.Now:yyyyMMdd_HHmmss}_joined{ServiceHelper.MediaService.PreferredVideoFormat}");
            foreach (var clip in clips)
            {
                // Each clip is converted in place, overwriting its input file. The loop stops at
                // the first failure, which leaves earlier clips already converted.
                if ((await ServiceHelper.MediaService.ConvertTo(clip.LocalPath, ServiceHelper.MediaService.PreferredVideoFormat, overwriteInputFile: true))?.Success != true)
                {
                    DisplayAlert(PageTitle, "Unable to join the videos.", "OK");
                    return;
                }
            }
            // The folder may not exist yet if every clip came from elsewhere.
            Directory.CreateDirectory(VideoFolder);
            // Clips are stitched in their order in Videos, so the newest-first list order becomes
            // the playback order.
            if (await ServiceHelper.MediaService.StitchVideos(clips.Select(clip => clip.LocalPath).ToList(), path))
                AddVideo(path);
            else
                DisplayAlert(PageTitle, "Unable to join the videos.", "OK");
        }

        private void Send()
        {
            var video = SelectedVideo;
            // The busy status is cleared in the callback, whatever the result.
            video.SetBusyStatus(true, "Sending...");
            ServiceHelper.FileService.UploadFile(video, video.RemoteKey, result => ThreadHelper.InvokeOnMainThread(async () =>
            {
                var saved = false;
                if (result.Success)
                {
                    // IsUploaded is set as soon as the upload succeeds, even if the save that
                    // follows fails.
                    video.IsUploaded = true;
                    var response = await videoEndpoint.PostAsync(video);
                    if (response?.Success == true && response.Result != null)
                    {
                        // The server's id, creation time and remote path replace the local values
                        // once the save succeeds.
                        video.id = response.Result.id;
                        video.Created = response.Result.Created;
                        video.RemotePath = response.Result.RemotePath;
                        saved = true;
                    }
                }
                video.SetBusyStatus(false);
                // Any failure leaves IsSaved false, so Send stays enabled and the video can be
                // sent again.
                video.IsSaved = saved;
                RaiseCanExecuteChanged();
                if (!saved)
                    DisplayAlert(PageTitle, "Unable to send the video.", "OK");
            }));
        }

        /// <summary>
        /// A new clip on the device, not yet sent, at the top of the list.
        /// </summary>
        private void AddVideo(string path)
        {
            // The new model is not selected and carries the company and customer path part that
            // was current when it was added.
            var video = new CustomerVideoModel
            {
                PageModel = this,
                IsActive = true,
                IsVideo = true,
                Created = DateTime.Now,
                Guid = Guid.NewGuid(),
                FileName = Path.GetFileName(path),
                UniquePathPart = UniquePathPart,
                LocalPath = path,
                FileSize = (int)new FileInfo(path).Length,
                IsSaved = false,
            };
            if (ServiceHelper.CanResolveService<IMediaService>())
                video.ThumbnailSource = ServiceHelper.MediaService.GetVideoThumbnail(path);
            // Inserting at index 0 puts the newest clip first.
            Videos.Insert(0, video);
            RaiseCanExecuteChanged();
        }

        public override void Dispose(bool disposing)
        {
            // Releases the endpoint and the list only once, and only when called from Dispose
            // rather than from a finalizer.
            if (!IsDisposed && disposing)
            {
                videoEndpoint?.Dispose();
                videoEndpoint = null;
                Videos.Dispose();
                Pending = null;
            }
            base.Dispose(disposing);
        }
    }
}
