/*
 * Runs a barcode scanning page by binding a scanner service to the page's scanner container.
 * InitializeData takes the title and scanner configuration from InitArgs and checks the app
 * through VerifyInit. If that check fails, the page pops itself. The scanner is initialized each
 * time the view appears and uninitialized each time it disappears, so it runs only while the page
 * is visible. RestartCommand resumes scanning, and Dispose releases the scanner. Page must be set
 * before the view appears, because the scanner container is read from it.
 */
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Microsoft.AppCenter.Crashes;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class BarCodeScanPageModel : DataAwarePageModel
    {
        #region Services and services variables
       
        private readonly IAppService appService;
        private IBarCodeScannerService scannerService;
        #endregion

        #region Public Properties
        public IBarCodeScanPage Page { get; set; }
        BarCodeScanner.ConfigTypes configType;
        public BarCodeScanner.ConfigTypes ConfigType
        {
            get { return configType; }
            private set
            {
                configType = value;
            }
        }
        ExtendedCommand restartCommand;
        public ExtendedCommand RestartCommand
        {
            get { return restartCommand; }
            set
            {
                restartCommand = value;
                RaisePropertyChanged(() => RestartCommand);
            }
        }
        #endregion

        public BarCodeScanPageModel(IBarCodeScannerService scannerService, IAppService appService)
        {
            this.scannerService = scannerService;
            this.appService = appService;

            RestartCommand = new ExtendedCommand(Restart);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // Callers are expected to pass an InitArgs, since its title and configuration are read
            // before anything else.
            var initArgs = initData as InitArgs;

            PageTitle = initArgs.PageTitle;
            ConfigType = initArgs.ConfigType;

            if (!await appService.VerifyInit(true))
            {
                // The pop is queued onto the main thread with a 250 argument instead of happening
                // inline. InitializeData then returns false at once to stop further loading.
                ThreadHelper.InvokeOnMainThread(async () => { await NavigationService.PopPage(); }, 250);
                return false;
            }

            return true;
        }

        public override void Dispose(bool disposing)
        {
            if(!IsDisposed && disposing)
            {
                // Releases the scanner here as well, in case the page is disposed without a
                // disappearing event.
                scannerService?.Uninitialize();

                scannerService = null;
                RestartCommand = null;
                Page = null;
            }

            base.Dispose(disposing);
        }

        private void Restart()
        {
            // Resumes scanning on the scanner that ViewIsAppearing already initialized.
            scannerService.StartScanning();
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Re-attaches on every appearance because ViewIsDisappearing tears the scanner down.
            scannerService.Initialize<object>(Page.ScannerContainer, ConfigType);
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            scannerService.Uninitialize();
            base.ViewIsDisappearing(sender, e);
        }

        public class InitArgs
        {
            public string PageTitle { get; set; }
            public BarCodeScanner.ConfigTypes ConfigType { get; set; }
        }
    }
}
