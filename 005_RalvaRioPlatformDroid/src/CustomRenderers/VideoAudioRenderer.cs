/*
 * Registers this renderer for VideoAudioPage. Once the page and its page model both exist, it
 * starts the recording activity with the source video path and a new output path. It has listened
 * on the main activity's ActivityResult event since construction. The first result it receives
 * unsubscribes it and becomes success, failure or cancel, which call the page model's
 * AudioRecorded, AudioFailed or BackButtonClicked. The output path is kept in a field between
 * start and result, because only the Result extra is read back.
 */
[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Core.Pages.VideoAudioPage), typeof(RalvaRio.Platform.Droid.CustomRenderers.VideoAudioRenderer))]

namespace RalvaRio.Platform.Droid.CustomRenderers
{
    using System;
    using Android.Content;
    using RalvaRio.Core.PageModels;
    using RalvaRio.Core.Pages;
    using RalvaRio.Platform.Droid.CustomRenderers;
    using RalvaRio.Platform.Droid.NativeViewControllers;
    using RalvaRio.Util.Helpers;
    using RalvaRio.Util.Models.Logging;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;
    using static RalvaRio.Util.Helpers.UtilsHelper;

    /// <summary>
    /// Custom renderer for <see cref="VideoAudioPage" />: records a voice-over for the page's video in
    /// <see cref="VideoAudioViewController" /> and hands the recorded video to the page model.
    /// </summary>
    public class VideoAudioRenderer : PageRenderer
    {
        /// <summary>
        /// The extras sent to and received from the view controller.
        /// </summary>
        public enum ExtraTypes
        {
            Path,
            OutputPath,
            Result
        }

        /// <summary>
        /// The results the view controller returns.
        /// </summary>
        public enum ResultTypes
        {
            Success,
            Failed,
            Canceled
        }

        private Intent recordAudioActivity;
        private DroidMainActivity mainActivity;
        private string outputPath;

        private VideoAudioPage page => this.Element as VideoAudioPage;

        public VideoAudioPageModel pageModel => this.page?.BindingContext as VideoAudioPageModel;

        /// <summary>
        /// Both the element and a VideoAudioPageModel binding context must be present; until then
        /// OnElementChanged returns without starting anything.
        /// </summary>
        private bool isLoaded => this.page != null && this.pageModel != null;

        public VideoAudioRenderer(Context context)
            : base(context)
        {
            // The context must be the DroidMainActivity, because both the intent and the result
            // subscription go through it.
            this.mainActivity = this.Context as DroidMainActivity;
            this.recordAudioActivity = new Intent(this.mainActivity, typeof(VideoAudioViewController));
            this.mainActivity.ActivityResult += this.HandleActivityResult;
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            if (!this.isLoaded)
            {
                return;
            }

            // The recording is written beside the source video under a new name.
            var path = this.pageModel.InitDataArgs.VideoModel.LocalPath;
            // The preferred format is appended straight after a new GUID. For a source
            // /a/b/clip.mp4 and ".mp4", the output is /a/b/<guid>.mp4, a new name on every start.
            this.outputPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), $"{Guid.NewGuid()}{ServiceHelper.MediaService.PreferredVideoFormat}");
            this.recordAudioActivity.PutExtra(ExtraTypes.Path.ToString(), path);
            this.recordAudioActivity.PutExtra(ExtraTypes.OutputPath.ToString(), this.outputPath);
            this.mainActivity.StartActivityForResult(this.recordAudioActivity, 0);
        }

        private async void HandleActivityResult(object sender, DroidMainActivity.ActivityResultEventArgs e)
        {
            try
            {
                // Unsubscribing first makes this renderer react to a single activity result,
                // whatever request code it carries.
                this.mainActivity.ActivityResult -= this.HandleActivityResult;

                // e.Data may be null; it is passed on with Canceled as the default given to
                // ToEnum. Any value other than Success or Failed goes back through
                // BackButtonClicked.
                var result = EnumUtility.ToEnum(e.Data?.GetStringExtra(ExtraTypes.Result.ToString()), ResultTypes.Canceled);
                if (result == ResultTypes.Success)
                {
                    await this.pageModel.AudioRecorded(this.outputPath);
                }
                else if (result == ResultTypes.Failed)
                {
                    await this.pageModel.AudioFailed();
                }
                else
                {
                    this.pageModel.BackButtonClicked();
                }
            }
            catch (Exception exc)
            {
                // A failure anywhere above, including in the page model calls, is logged under
                // this method's name and reported as an audio failure.
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(exc, ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.HandleActivityResult))));
                this.pageModel?.AudioFailed();
            }
        }
    }
}
