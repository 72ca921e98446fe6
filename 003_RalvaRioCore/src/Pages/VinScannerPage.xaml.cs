/*
 * Thin page that passes each scanned code to its VinScannerPageModel. When going back, it asks
 * that model's navigation service to pop the page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VinScannerPage : Util.Pages.BasePage
    {
        /// <summary>
        /// Set only by the constructor; both methods dereference it directly.
        /// </summary>
        private VinScannerPageModel viewModel; 
        
        public VinScannerPage (VinScannerPageModel model)
        {
            viewModel = model;
        }

        public void GotCode(string code)
        {
            viewModel.GotCode(code);
        }

        public async void GoBackPressed()
        {
            await viewModel.NavigationService.PopPage();
        }
    }
}
