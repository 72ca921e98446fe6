using System.Linq;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// A customer's videos (MobileVideo): play, trim, add audio and delete. Trimming and audio are
    /// done on their own pages, which hand a ReturnArgs back; a failed step is offered once more.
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
        public SmartCollection<CustomerVideoModel> Videos { get; } = new SmartCollection<CustomerVideoModel>();
        public PendingAction Pending { get; private set; }
        public CustomerVideoModel SelectedVideo => Videos.FirstOrDefault(video => video.IsSelected);

        public ExtendedCommand<CustomerVideoModel> TrimCommand { get; }
        public ExtendedCommand AddAudioCommand { get; }
        public ExtendedCommand PlayCommand { get; }
        public ExtendedCommand DeleteCommand { get; }

        public EditVideoPageModel() : base("Videos")
        {
            videoEndpoint = ClientService.AppEndpoint<CustomerVideoModel>("MobileVideo");
            TrimCommand = new ExtendedCommand<CustomerVideoModel>(video => StartAction(PendingAction.ActionTypes.Trim, video, false));
            AddAudioCommand = new ExtendedCommand(() => StartAction(PendingAction.ActionTypes.Audio, SelectedVideo, false), () => SelectedVideo != null);
            PlayCommand = new ExtendedCommand(Play, () => SelectedVideo != null);
            DeleteCommand = new ExtendedCommand(Delete, () => SelectedVideo != null);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            Customer = (initData as InitArgs)?.Customer;
            RaisePropertyChanged(nameof(Customer));
            var response = await videoEndpoint.GetAsync(new VideoQuery { CustomerId = Customer?.id, Method = VideoQuery.Methods.GetList });
            var videos = response?.Results ?? new CustomerVideoModel[0];
            foreach (var video in videos)
                video.PageModel = this;
            Videos.Reset(videos);
            RaiseCanExecuteChanged();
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

            Pending = null;
            if (args.Success)
            {
                args.VideoModel.LocalPath = args.OutputFilePath;
                args.VideoModel.IsSaved = false;
                if (ServiceHelper.CanResolveService<IMediaService>())
                    args.VideoModel.ThumbnailSource = ServiceHelper.MediaService.GetVideoThumbnail(args.OutputFilePath);
            }
            else if (!args.Canceled)
            {
                var step = args.ActionType == PendingAction.ActionTypes.Trim ? "trim" : "add audio to";
                if (args.IsRetry)
                    DisplayAlert(PageTitle, $"Unable to {step} the video.", "OK");
                else
                    DisplayConfirmation(PageTitle, $"Unable to {step} the video. Would you like to try again?",
                        retry => { if (retry) StartAction(args.ActionType, args.VideoModel, true); });
            }
            return Task.FromResult(args.Success);
        }

        public void RaiseCanExecuteChanged()
        {
            AddAudioCommand.ChangeCanExecute();
            PlayCommand.ChangeCanExecute();
            DeleteCommand.ChangeCanExecute();
        }

        private async void StartAction(PendingAction.ActionTypes actionType, CustomerVideoModel video, bool isRetry)
        {
            if (video == null)
                return;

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
            var video = SelectedVideo;
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VideoPlayerPageModel, VideoPlayerModel>(
                new VideoPlayerModel { RemotePath = video.RemotePath, LocalPath = video.LocalPath }, true));
        }

        private async void Delete()
        {
            var video = SelectedVideo;
            var response = await videoEndpoint.DeleteAsync(new VideoDeleteQuery { VideoId = video.id });
            if (response?.Success == true)
            {
                Videos.Remove(video);
                RaiseCanExecuteChanged();
            }
            else
                DisplayAlert(PageTitle, "Unable to delete the video.", "OK");
        }

        public override void Dispose(bool disposing)
        {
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
