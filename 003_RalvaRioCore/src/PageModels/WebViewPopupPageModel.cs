/*
 * Page model for a popup that shows a URL or raw HTML in a web view, with an optional title bar
 * and a close button. Init reads an InitArgs object and copies its options into bindable
 * properties. It then picks a close button margin by platform, idiom and PDF mode, and sets
 * PageSource on the main thread, with a delay on Android. TitleBarText also notifies the derived
 * ShowTitleBar and WebViewMargin, so the layout follows the title. Close pops the popup, and
 * Dispose clears the command.
 */
using System;
using System.Windows.Input;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using FreshMvvm;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class WebViewPopupPageModel : BasePageModel
    {
        #region Properties

        #region Private Fields

        private string titleBarText;
        private WebViewSource pageSource;

        private bool isPdfViewer;
        private bool zoomEnabled;
        private bool bouncesEnabled;

        private DeviceOrientations customViewOrientation;
        private bool resetOrientationOnDisappear;

        private Color closeButtonColor;
        private Thickness closeButtonMargin = new Thickness(0);

        private ICommand closeCommand;

        #endregion

        /// <summary>
        /// The title bar is 40 high on phones and 48 on other idioms; WebViewMargin uses this value
        /// as its top inset.
        /// </summary>
        public double TitleBarHeight => Device.Idiom == TargetIdiom.Phone
            ? 40
            : 48;

        public string TitleBarText
        {
            get => titleBarText;
            set
            {
                titleBarText = value;
                RaisePropertyChanged();
                // ShowTitleBar and WebViewMargin are computed from this text and have no setters,
                // so they refresh only because these notifications are raised here.
                RaisePropertyChanged(() => ShowTitleBar);

                // Update web view margin to show/hide title bar
                RaisePropertyChanged(() => WebViewMargin);
            }
        }


        public bool ShowTitleBar => !string.IsNullOrWhiteSpace(TitleBarText);

        /// <summary>
        /// This is a plain auto-property without change notification; Init copies it from InitArgs,
        /// and on Android it decides the loading state.
        /// </summary>
        public bool ShowLoadingIndicator { get; set; } = true;

        public WebViewSource PageSource
        {
            get => pageSource;
            set
            {
                pageSource = value;
                RaisePropertyChanged(() => PageSource);
            }
        }

        public bool IsPdfViewer
        {
            get => isPdfViewer;
            set
            {
                isPdfViewer = value;
                RaisePropertyChanged(() => IsPdfViewer);
            }
        }

        public bool ZoomEnabled
        {
            get => zoomEnabled;
            set
            {
                zoomEnabled = value;
                RaisePropertyChanged(() => ZoomEnabled);
            }
        }

        public bool BouncesEnabled
        {
            get => bouncesEnabled;
            set
            {
                bouncesEnabled = value;
                RaisePropertyChanged();
            }
        }

        public DeviceOrientations CustomViewOrientation
        {
            get => customViewOrientation;
            set
            {
                customViewOrientation = value;
                RaisePropertyChanged(() => CustomViewOrientation);
            }
        }

        public bool ResetOrientationOnDisappear
        {
            get => resetOrientationOnDisappear;
            set
            {
                resetOrientationOnDisappear = value;
                RaisePropertyChanged(() => ResetOrientationOnDisappear);
            }
        }

        /// <summary>
        /// Example: on a phone with a title set, the web view is moved down by 40 to make room for
        /// the bar; without a title it fills the popup.
        /// </summary>
        public Thickness WebViewMargin => ShowTitleBar
            ? new Thickness(0, TitleBarHeight, 0, 0)
            : new Thickness(0);

        public Color CloseButtonColor
        {
            get => closeButtonColor;
            set
            {
                closeButtonColor = value;
                RaisePropertyChanged();
            }
        }

        public Thickness CloseButtonMargin
        {
            get => closeButtonMargin;
            set
            {
                closeButtonMargin = value;
                RaisePropertyChanged(() => CloseButtonMargin);
            }
        }

        public ICommand CloseCommand
        {
            get => closeCommand;
            set
            {
                closeCommand = value;
                RaisePropertyChanged(() => CloseCommand);
            }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// Passes "Unknown Page" and false to the base; the close command built here is released in
        /// Dispose.
        /// </summary>
        public WebViewPopupPageModel() : base("Unknown Page", false)
        {
            CloseCommand = new ExtendedCommand(Close);
        }

        #endregion

        #region Overrides

        public override void Init(object initData)
        {
            // Init requires an InitArgs instance; with null or another type, initArgs is null and
            // reading its first property throws.
            var initArgs = initData as InitArgs;

            // Set values from init args
            TitleBarText = initArgs.TitleBarText;
            IsPdfViewer = initArgs.IsPdfViewer;
            ZoomEnabled = initArgs.ZoomEnabled;
            BouncesEnabled = initArgs.BouncesEnabled;
            CustomViewOrientation = initArgs.CustomViewOrientation;
            ResetOrientationOnDisappear = initArgs.ResetOrientationOnDisappear;
            ShowLoadingIndicator = initArgs.ShowLoadingIndicator;
            // The hex string comes from InitArgs, whose default applies when the caller leaves it
            // unset.
            CloseButtonColor = Color.FromHex(initArgs.CloseButtonHexColor);

            // Set default close button location for iOS phones
            if (CrossDeviceInfo.Current.Platform == Platform.iOS)
            {
                // On iOS an explicit margin always wins; without one, phones get 16 horizontal and
                // 8 vertical, and tablets keep the zero margin.
                if (initArgs.CloseButtonMargin == null)
                {
                    if (CrossDeviceInfo.Current.Idiom == Idiom.Phone)
                    {
                        CloseButtonMargin = new Thickness(16, 8);
                    }
                }
                else
                {
                    CloseButtonMargin = initArgs.CloseButtonMargin.Value;
                }
            }


            // On Android the margin is changed only for PDF viewers: an explicit margin wins,
            // otherwise 12 by 40 is used only when no title bar is shown; non-PDF pages keep the
            // zero margin.
            if (CrossDeviceInfo.Current.Platform == Platform.Android)
            {
                if (IsPdfViewer)
                {
                    if (initArgs.CloseButtonMargin == null)
                    {
                        // ShowTitleBar is already valid here because TitleBarText was assigned
                        // above.
                        if (!ShowTitleBar)
                        {
                            CloseButtonMargin = new Thickness(12, 40);
                        }
                    }
                    else
                    {
                        CloseButtonMargin = initArgs.CloseButtonMargin.Value;
                    }
                }

                // The loading indicator is switched on only for Android PDF views with
                // ShowLoadingIndicator set; other platforms leave IsLoadingData untouched here.
                IsLoadingData = IsPdfViewer && ShowLoadingIndicator;
            }


            int delayMillisecondsTimespan = (Device.RuntimePlatform == "Android") ? 100 : 0;
            // Android needs a delay because otherwise it freezes when rendering the edge of the pdf out of view
            ThreadHelper.InvokeOnMainThread(delegate
                {
                    // Url takes precedence over Html; if both are null or empty, PageSource keeps
                    // its current value.
                    if (!string.IsNullOrEmpty(initArgs.Url))
                    {
                        PageSource = new UrlWebViewSource
                        {
                            Url = initArgs.Url
                        };
                    }
                    else if (!string.IsNullOrEmpty(initArgs.Html))
                    {
                        PageSource = new HtmlWebViewSource
                        {
                            Html = initArgs.Html
                        };
                    }
                }, delayMillisecondsTimespan
            );

            base.Init(initData);
        }



        /// <summary>
        /// The close command is released only on explicit disposal and only while not yet disposed;
        /// the base Dispose still runs on every call.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    CloseCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        // ReSharper disable once AsyncConverter.AsyncMethodNamingConvention
        async void Close()
        {
            // Closes by popping the popup page from the navigation service; because the method is
            // async void, the command does not wait for the pop to finish.
            await NavigationService.PopPopupPage();
        }

        #endregion

        /// <summary>
        /// Options a caller passes to Init. By default the loading indicator is on, the orientation
        /// is landscape, the close button has the given color, and no margin is set, which lets
        /// Init choose one per platform.
        /// </summary>
        public class InitArgs
        {
            public string TitleBarText { get; set; }
            public string Url { get; set; }
            public string Html { get; set; }
            public bool IsPdfViewer { get; set; }
            public bool ShowLoadingIndicator { get; set; } = true;
            public bool ZoomEnabled { get; set; }
            public bool BouncesEnabled { get; set; }
            public DeviceOrientations CustomViewOrientation { get; set; } = DeviceOrientations.Landscape;
            public bool ResetOrientationOnDisappear { get; set; }
            public string CloseButtonHexColor { get; set; } = "#CC000000";
            public Thickness? CloseButtonMargin { get; set; }
        }
    }


}
