using System;
using System.ComponentModel;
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

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is SendEmailPageModel pageModel)
            {
                pageModel.PropertyChanged += PageModel_PropertyChanged;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Back from the editor, whose body the page model takes on the main thread.
            Device.BeginInvokeOnMainThread(ShowEmail);
        }

        /// <summary>
        /// The e-mail's fields raise no changes of their own: the page shows them again when a
        /// template has been applied, another e-mail is set or a load has ended (the page appears
        /// before the customer's address is loaded).
        /// </summary>
        private void PageModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SendEmailPageModel.SelectedTemplate) || e.PropertyName == nameof(SendEmailPageModel.Email)
                || (e.PropertyName == nameof(SendEmailPageModel.IsLoadingData) && !((SendEmailPageModel)sender).IsLoadingData))
            {
                ShowEmail();
            }
        }

        private void ShowEmail()
        {
            var email = (BindingContext as SendEmailPageModel)?.Email;
            if (email == null)
                return;

            ToEntry.Text = email.To;
            CcEntry.Text = email.Cc;
            SubjectEntry.Text = email.Subject;
            BodyWebView.Source = new HtmlWebViewSource { Html = email.Body ?? string.Empty };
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
