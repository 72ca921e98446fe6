using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Util.PageInterfaces;
using FreshMvvm;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using RalvaRio.Controls;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendEmailPage : BasePage
    {        
        public SendEmailPage()
        {
            this.InitializeComponent();
            this.ContentRowHeight = GridLength.Star;
            BodyWebView.Navigating += WebView_Navigating;
        }

        private void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // Only local file URLs may load; any other navigation, such as links in the email
            // body, is cancelled and stays in the preview.
            if (!e.Url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                e.Cancel = true;
        }
    }
}
