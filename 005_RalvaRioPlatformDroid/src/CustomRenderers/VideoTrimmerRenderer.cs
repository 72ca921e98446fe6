[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Core.Pages.VideoTrimmerPage), typeof(RalvaRio.Platform.Droid.CustomRenderers.VideoTrimmerRenderer))]

namespace RalvaRio.Platform.Droid.CustomRenderers
{
    using System;
    using Android.App;
    using Android.Content;
    using Android.Media;
    using Android.Views;
    using Android.Widget;
    using RalvaRio.Core.Pages;
    using RalvaRio.Core.PageModels;
    using RalvaRio.Platform.Droid.CustomRenderers;
    using RalvaRio.Platform.Droid.NativeViewControllers;
    using RalvaRio.Util.Helpers;
    using static RalvaRio.Util.Helpers.ServiceHelper;
    using RalvaRio.Util.Models.Logging;
    using Xamarin.Forms.Platform.Android;
    using static RalvaRio.Util.Helpers.UtilsHelper;

    /// <summary>
    /// Custom renderer for <see cref="VideoTrimmerPage" />.
    /// </summary>
    public class VideoTrimmerRenderer : PageRenderer
    {
        #region Enums

        /// <summary>
        /// The send extra types.
        /// </summary>
        public enum ExtraTypes
        {
            /// <summary>
            /// The path type.
            /// </summary>
            Path,

            /// <summary>
            /// The uri type.
            /// </summary>
            Uri,

            /// <summary>
            /// The result type.
            /// </summary>
            Result
        }

        /// <summary>
        /// The received extra types.
        /// </summary>
        public enum ResultTypes
        {
            /// <summary>
            /// The success type.
            /// </summary>
            Success,

            /// <summary>
            /// The failed type.
            /// </summary>
            Failed,

            /// <summary>
            /// The canceled type.
            /// </summary>
            Canceled
        }
        #endregion

        #region Variables

        /// <summary>
        /// The activity.
        /// </summary>
        private Intent trimVideoActivity;

        /// <summary>
        /// The main activity.
        /// </summary>
        private DroidMainActivity mainActivity;

        /// <summary>
        /// The path.
        /// </summary>
        private string path;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the page.
        /// </summary>
        /// <value>The page.</value>
        private new VideoTrimmerPage page => this.Element as VideoTrimmerPage;

        /// <summary>
        /// Gets the page model.
        /// </summary>
        /// <value>The page model.</value>
        public VideoTrimmerPageModel pageModel => this.page?.BindingContext as VideoTrimmerPageModel;

        /// <summary>
        /// Gets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</value>
        private bool isLoaded => this.page != null && this.pageModel != null;
        #endregion

        #region Setup/Teardown

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoTrimmerRenderer" /> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public VideoTrimmerRenderer(Context context)
            : base(context)
        {
            // As in the video player, the context must be DroidMainActivity for the intent and the
            // result subscription.
            this.mainActivity = this.Context as DroidMainActivity;
            this.trimVideoActivity = new Intent(this.mainActivity, typeof(VideoTrimmerViewController));
            this.mainActivity.ActivityResult += this.HandleActivityResult;
        }
        #endregion

        #region Control

        /// <summary>
        /// Handles the override for the element changing.
        /// </summary>
        /// <param name="e">Args.</param>
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);

            if (!this.isLoaded)
            {
                return;
            }

            // The trimmer works on the local file only; the path is also kept so the output can be
            // written next to it.
            this.path = this.pageModel.InitDataArgs.VideoModel.LocalPath;

            this.trimVideoActivity.PutExtra(
                                    ExtraTypes.Path.ToString(),
                                    this.path);

            this.mainActivity.StartActivityForResult(this.trimVideoActivity, 0);
        }
        #endregion

        #region Handlers

        /// <summary>
        /// Handles the activity result.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private async void HandleActivityResult(
            object sender,
            DroidMainActivity.ActivityResultEventArgs e)
        {
            try
            {
                // The handler unsubscribes first so it runs once, even if the code below throws.
                this.mainActivity.ActivityResult -= this.HandleActivityResult;

                var uri = e.Data?.GetStringExtra(ExtraTypes.Uri.ToString());

                // A missing result extra or data intent maps to Canceled, which only navigates
                // back.
                var result = EnumUtility.ToEnum(
                    e.Data?.GetStringExtra(ExtraTypes.Result.ToString()),
                    ResultTypes.Canceled);

                if (result == ResultTypes.Success)
                {
                    // save the trimmed video
                    var outputPath = $"{System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.path), $"{Guid.NewGuid()}{ServiceHelper.MediaService.PreferredVideoFormat}")}";

                    // The trimmed temp file is moved to a new GUID-named file in the source
                    // directory using the preferred video format, so the original is never
                    // overwritten.
                    var fileSave = await ServiceHelper.FileService.MoveFile(uri, outputPath);

                    if (!fileSave)
                    {
                        throw new Exception("Trim Video: The temp file could not be moved to the output path.");
                    }

                    await this.pageModel.TrimCompleted(outputPath);

                    outputPath = null;
                }
                else if (result == ResultTypes.Failed)
                {
                    await this.pageModel.TrimFailed();
                }
                else
                {
                    this.pageModel.BackButtonClicked();
                }
            }
            catch (Exception exc)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(
                    exc,
                    ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.HandleActivityResult))));

                // Any failure while saving is reported to the page model as a failed trim after it
                // is logged.
                this.pageModel?.TrimFailed();
            }
        }
        #endregion
    }
}
