[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Core.Pages.VideoPlayerPage), typeof(RalvaRio.Platform.Droid.CustomRenderers.VideoPlayerRenderer))]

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

    /// <summary>
    /// Custom renderer for <see cref="VideoPlayerPage" />.
    /// </summary>
    public class VideoPlayerRenderer : PageRenderer
    {
        #region Variables
        /// <summary>
        /// Preview Video Activity.
        /// </summary>
        private Intent previewVideoActivity;

        /// <summary>
        /// Main Activity.
        /// </summary>
        private DroidMainActivity mainActivity;
        #endregion

        /// <summary>
        /// Gets the Forms Page.
        /// </summary>
        /// <value>The Forms Page.</value>
        private new VideoPlayerPage page => this.Element as VideoPlayerPage;

        /// <summary>
        /// Gets the Page Model.
        /// </summary>
        /// <value>The Page Model.</value>
        public VideoPlayerPageModel pageModel => this.page?.BindingContext as VideoPlayerPageModel;

        /// <summary>
        /// Gets a value indicating whether or not the page is loaded.
        /// </summary>
        /// <value><c>true</c> if the page is loaded, otherwise <c>false</c>.</value>
        private bool isLoaded => this.page != null && this.pageModel != null;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoPlayerRenderer" /> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public VideoPlayerRenderer(Context context)
            : base(context)
        {
            // The constructor assumes the context is DroidMainActivity; any other context makes
            // the subscription below throw.
            this.mainActivity = this.Context as DroidMainActivity;
            this.previewVideoActivity = new Intent(this.mainActivity, typeof(VideoPlayerViewController));
            this.mainActivity.ActivityResult += this.HandleActivityResult;
        }

        /// <summary>
        /// Occurs when the element/page changes.
        /// </summary>
        /// <param name="e">Args.</param>
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            try
            {
                if (!this.isLoaded)
                {
                    return;
                }

                var path = this.pageModel.ViewModel.LocalPath;

                // A local path is preferred when it has more than one character; otherwise the
                // remote path is sent.
                this.previewVideoActivity.PutExtra(
                    "PATH",
                    path?.Length > 1
                        ? path
                        : this.pageModel.ViewModel.RemotePath);

                // The native player is launched each time the element changes while loaded, and
                // the result returns through HandleActivityResult.
                this.mainActivity.StartActivityForResult(this.previewVideoActivity, 0);
            }
            catch (Exception exc)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(
                    exc,
                    ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.OnElementChanged)),
                    string.Format(
                        Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat,
                        "preview the video"),
                        true));
            }
        }

        /// <summary>
        /// Goes back to the previous page.
        /// </summary>
        public void GoBackPressed()
        {
            this.pageModel.BackButtonClicked();
        }

        /// <summary>
        /// Handles the activity result.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Args.</param>
        private void HandleActivityResult(
            object sender,
            DroidMainActivity.ActivityResultEventArgs e)
        {
            // The handler unsubscribes on the first result, so the renderer reacts to a single
            // activity result.
            this.mainActivity.ActivityResult -= this.HandleActivityResult;

            // Any result, including a cancel, navigates back from the page.
            this.GoBackPressed();
        }
    }
}
