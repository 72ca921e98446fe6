[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Core.Pages.BarCodeScanPage), typeof(RalvaRio.Platform.Droid.CustomRenderers.BarCodeScanPageRenderer))]

namespace RalvaRio.Platform.Droid.CustomRenderers
{
    using Android.Content;
    using RalvaRio.Core.Models;
    using RalvaRio.Core.Pages;
    using RalvaRio.Platform.Droid.CustomRenderers;
    using RalvaRio.Platform.Droid.NativeViewControllers;
    using RalvaRio.Util.Helpers;
    using static RalvaRio.Util.Helpers.ServiceHelper;
    using RalvaRio.Util.Models;
    using RalvaRio.Util.Models.Logging;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;
    using Android.Views;
    using Android.Widget;

    /// <summary>
    /// Renderer for <see cref="BarCodeScanPage" />.
    /// </summary>
    public class BarCodeScanPageRenderer : PageRenderer
    {
        /// <summary>
        /// The scanner container.
        /// </summary>
        private ViewGroup scannerContainer;

        #region Properties

        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <value>The element.</value>
        private BarCodeScanPage barCodeScanPage => this.Element as BarCodeScanPage;

        #endregion

        #region Setup/Teardown

        /// <summary>
        /// Initializes a new instance of the <see cref="BarCodeScanPageRenderer" /> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public BarCodeScanPageRenderer(Context context)
            : base(context)
        {
            // While the side menu is presented, the scanner view is pushed behind it with Z -1,
            // and it returns to 0 when the menu closes; this applies only when this page is
            // topmost.
            MessagingCenter.Subscribe<MainMenuMessage>(this, "MainMenuMessage", result =>
            {
				if (scannerContainer == null || barCodeScanPage == null) {
					return;
				}

				if (barCodeScanPage.IsTopmost) {
					var z = result.IsPresented
						? -1
						: 0;

					scannerContainer.SetZ(z);
				}
            });

            // The Container message lets another component supply the scanner view, so
            // OnSizeChanged will not create a second one.
            MessagingCenter.Subscribe<BarCodeScannerMessage>(this, "BarCodeScannerMessage", result =>
            {
                if (result.ActionType == BarCodeScannerMessage.ActionTypes.Container)
                {
                    if (result.ScannerContainer == null || barCodeScanPage == null)
                    {
                        return;
                    }

                    this.barCodeScanPage.ScannerContainer = result.ScannerContainer;
                }
                else if (result.ActionType == BarCodeScannerMessage.ActionTypes.GoBack)
                {
                    ServiceHelper.NavigationService.PopPage(null);
                }
            });
        }

        /// <summary>
        /// Unsubscribing is required because MessagingCenter would otherwise keep delivering to a
        /// disposed renderer.
        /// </summary>
        protected override void Dispose(bool disposing) {
			MessagingCenter.Unsubscribe<MainMenuMessage>(this, "MainMenuMessage");
            MessagingCenter.Unsubscribe<BarCodeScannerMessage>(this, "BarCodeScannerMessage");

            base.Dispose(disposing);
        }

        #endregion

        #region Window

        /// <summary>
        /// Handle the screen size changes. When the page is shown modally and has no scanner container yet,
        /// add one below the header and hand it to the page.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            // A container is created only once per page and only in modal mode; later size changes
            // keep the first one.
            if (barCodeScanPage.ScannerContainer != null)
            {
                return;
            }

            if (Constants.BarCodeScanner.PageMode != Constants.BarCodeScanner.PageModes.Modal)
            {
                return;
            }

            var activity = this.Context as Android.App.Activity;

            var statusBarHeight = 0;
            // The status bar height comes from the platform dimension and stays 0 if the resource
            // is missing.
            var resourceId = activity.Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                statusBarHeight = activity.Resources.GetDimensionPixelSize(resourceId);
            }

            var header = (int)this.Context.ToPixels(this.barCodeScanPage.HeaderRowHeight);
            // The view is added at the activity level, so its Y offset includes the status bar as
            // well as the header; for example, 24 plus 56 places it at 80 px.
            var y = statusBarHeight + header;

            // Only the header is subtracted from the height, not the status bar.
            var height = h - header;

            this.scannerContainer = new Android.Widget.RelativeLayout(this.Context);

            this.scannerContainer.ContentDescription = "BarCodeScannerContainer";

            var layoutParams = new Android.Widget.RelativeLayout.LayoutParams(w, height);

            this.scannerContainer.LayoutParameters = layoutParams;
            this.scannerContainer.SetX(0);
            this.scannerContainer.SetY(y);

            // Adding the view to the activity content places it over the Forms page rather than
            // inside its layout.
            activity.AddContentView(this.scannerContainer, this.scannerContainer.LayoutParameters);
            this.barCodeScanPage.ScannerContainer = this.scannerContainer;
            base.OnSizeChanged(w, h, oldw, oldh);
        }
        #endregion
    }
}
