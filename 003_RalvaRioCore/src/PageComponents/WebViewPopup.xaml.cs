/*
 * Popup page hosting a WebView whose loading flag and orientation are driven by its
 * WebViewPopupPageModel. Navigation events set the page model's IsLoadingData on and off. On
 * disappearing, the page can restore orientation, then requests disposal, and in the callback
 * broadcasts a DisposeMessage for the WebView and drops its reference.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.Pages;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPopupPage : BasePopupPage
    {
        /// <summary>
        /// Null when the binding context is absent or of another type; every handler checks or
        /// relies on this.
        /// </summary>
        WebViewPopupPageModel pageModel => BindingContext as WebViewPopupPageModel;

        #region Constructor

        public WebViewPopupPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        protected override void OnDisappearing()
        {
            // A null page model counts as false, so orientation is left alone.
            if (pageModel?.ResetOrientationOnDisappear ?? false)
            {
                var deviceOrientation = new DeviceOrientation();
                deviceOrientation.SetDeviceOrientation(DeviceOrientations.Undefined);
            }

            // OnDisposed is passed to the base class's Dispose as its callback.
            Dispose(0, OnDisposed);
            base.OnDisappearing();
        }

        #endregion

        #region Methods

        void OnDisposed()
        {
            // The WebView's Id must be read for the message before the reference is set to null on
            // the next line.
            MessagingCenter.Send<DisposeMessage>(new DisposeMessage(WebView.Id), "DisposeMessage");
            WebView = null;
        }

        void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (pageModel == null) return;

            // The flag simply copies ShowLoadingIndicator, so pages that hide the indicator never
            // mark themselves loading.
            pageModel.IsLoadingData = pageModel.ShowLoadingIndicator && true;
        }

        void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (pageModel == null) return;

            // The task is not awaited, so the handler returns before the flag is cleared.
            HideLoadingIndicator();
        }

        async Task HideLoadingIndicator()
        {
            // On Android the flag stays set for 4 more seconds after navigation completes; other
            // platforms clear it at once.
            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
                await Task.Delay(TimeSpan.FromSeconds(4));

            pageModel.IsLoadingData = false;
        }

        #endregion
    }
}
