namespace RalvaRio.Platform.Droid.CustomRenderers
{
    using System;
    using Android.Graphics;
    using Com.Briretec.Syvavo.Droid.Bridge;
    using static Com.Briretec.Syvavo.Droid.Bridge.Common;
    using RalvaRio.Core.Models;
    using RalvaRio.Core.Models.Logging;
    using RalvaRio.Util.Helpers;
    using static RalvaRio.Util.Helpers.ServiceHelper;
    using RalvaRio.Util.Models;
    using RalvaRio.Util.Models.Logging;
    using System.IO;

    /// <summary>
    /// Bridge Service Listener.
    /// </summary>
    public class BridgeServiceListener : Java.Lang.Object, IBridgeServiceListener
    {
        /// <summary>
        /// The renderer.
        /// </summary>
        private LicenseScannerRenderer renderer;

        /// <summary>
        /// Initializes a new instance of the <see cref="BridgeServiceListener" /> class.
        /// </summary>
        /// <param name="renderer">Renderer.</param>
        public BridgeServiceListener(LicenseScannerRenderer renderer)
        {
            // The listener keeps the renderer only until ReleaseResources clears it; every
            // callback after that sees a null renderer.
            this.renderer = renderer;
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        public void ReleaseResources()
        {
            this.renderer = null;
        }

        /// <summary>
        /// Processes the state updated.
        /// </summary>
        /// <param name="updatedArgs">Updated arguments.</param>
        public void ProcessStateUpdated(ProcessUpdatedArgs updatedArgs)
        {
            // A null args object counts as no exit and no error, so the finally block does not
            // navigate back.
            var shouldExit = updatedArgs?.ShouldExit ?? false;
            // An error message only counts as a logged error when the update is not also an exit;
            // exits are reported through the catch block instead.
            var hasError = updatedArgs?.ShouldExit != true && updatedArgs?.Error?.Message != null;
            var uiText = string.Empty;

            try
            {
                // The message is computed before any branch so the finally block can pass it to
                // GoBack even when an exception was thrown.
                uiText = this.renderer.GetErrorMessage(updatedArgs.Error);

                if (shouldExit)
                {
                    // Throwing here routes exit updates into the shared catch logging; the finally
                    // block still performs the navigation.
                    throw new Exception(uiText);
                }

                if (hasError)
                {
                    var exception = new Exception(uiText);

                    ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(
                        exception,
                        ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.ProcessStateUpdated)),
                        exception.Message));
                }
                else
                {
                    // Any update that is neither an exit nor an error is logged as an event
                    // carrying the current state name.
                    ServiceHelper.LoggingService.LogEvent(LicenseScannerEventLoggingInfo.CreateAppCenterEvent(
                        this.renderer.PageModel?.Customer,
                        this.renderer.PageModel?.Opportunity?.id,
                        this.renderer.PageModel?.Opportunity,
                        this.renderer.CurrentSubscription,
                        this.renderer.CurrentScanMode,
                        LicenseScannerEventLoggingInfo.EventTypes.Error,
                        updatedArgs.CurrentState.ToString()));
                }
            }
            catch (Exception exc)
            {
                ServiceHelper.LoggingService.LogException(
                    new ExceptionLoggingInfo(
                        exc,
                        ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.ProcessStateUpdated)),
                        exc.Message));
            }
            finally
            {
                // This runs after the catch, so an exit still navigates back even if logging or
                // message lookup failed; the null check covers a listener that was already
                // released.
                if (shouldExit)
                {
                    this.renderer?.GoBack(uiText);
                }
            }
        }

        /// <summary>
        /// Processings the finished.
        /// </summary>
        /// <param name="result">Result.</param>
        public void ProcessingFinished(ScanResult result)
        {
            // This flags a result that reports success but still carries an error message; failed
            // results are thrown below instead.
            var hasError = result?.Success == true && result?.Error?.Message != null;
            var uiText = string.Empty;

            try
            {
                uiText = this.renderer.GetErrorMessage(result.Error);

                // A failed scan skips building the record, and the catch stops the loading
                // indicator.
                if (!result.Success)
                {
                    throw new Exception(uiText);
                }

                if (hasError)
                {
                    var exception = new Exception(uiText);

                    ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(
                        exception,
                        ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.ProcessingFinished)),
                        exception.Message));
                }

                var scanResult = new LicenseScanResult();

                scanResult.SubscriptionId = this.renderer.CurrentSubscription;
                scanResult.DriversLicenseNumber = result.DriversLicenseNumber;
                scanResult.DriversLicenseState = result.DriversLicenseState;
                scanResult.DriversLicenseExpirationDate = result.DriversLicenseExpirationDate;
                scanResult.Address = result.Address;
                scanResult.Address2 = result.Address2;
                scanResult.City = result.City;
                scanResult.State = result.State;
                // The zip code is normalised through TrimZip before it is stored, unlike the other
                // address fields.
                scanResult.Zip = UtilsHelper.TrimZip(result.Zip);
                scanResult.DateOfBirth = result.DateOfBirth;
                scanResult.NameFirst = result.NameFirst;
                scanResult.NameMiddle = result.NameMiddle;
                scanResult.NameLast = result.NameLast;
                scanResult.AuthResult = result.AssureIdResult;
                // The scan mode is mapped by ordinal position, so both enums must keep the same
                // member order.
                scanResult.ScanMode = (LicenseScanResult.ScanModes)result.ScanMode.Ordinal();

                if (result.FaceImage != null)
                {
                    // The face image is copied into a fresh bitmap and stored as JPEG bytes at
                    // quality 100; with no image, FaceImage is left unset.
                    var bitmap = Bitmap.CreateBitmap(result.FaceImage);

                    if (bitmap != null)
                    {
                        var imgResult = new MemoryStream();
                        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, imgResult);
                        scanResult.FaceImage = imgResult.ToArray();
                    }
                }

                ServiceHelper.LoggingService.LogEvent(LicenseScannerEventLoggingInfo.CreateCombinedEvent(
                    this.renderer.PageModel?.Customer,
                    this.renderer.PageModel?.Opportunity?.id,
                    this.renderer.PageModel?.Opportunity,
                    this.renderer.CurrentSubscription,
                    this.renderer.CurrentScanMode,
                    LicenseScannerEventLoggingInfo.EventTypes.Results,
                    result.AssureIdResult));

                // The record goes to the renderer only after the results event is logged; any
                // exception before this point means no result is delivered.
                this.renderer.GotScanResult(scanResult);
            }
            catch (Exception exc)
            {
                // Stops the spinner so the screen does not stay busy after a failed or thrown
                // scan.
                this.renderer?.StopLoading();

                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(
                    exc,
                    ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(this.ProcessingFinished)),
                    null,
                    true,
                    500));
            }
        }

        /// <summary>
        /// Toggles the scan mode.
        /// </summary>
        /// <param name="scanMode">Scan mode.</param>
        public void ToggleScanMode(ScanModes scanMode)
        {
            // Callbacks can arrive after ReleaseResources, so a cleared renderer makes this a
            // no-op.
            if (this.renderer == null)
            {
                return;
            }

            ServiceHelper.LoggingService.LogEvent(LicenseScannerEventLoggingInfo.CreateAppCenterEvent(
                this.renderer.PageModel?.Customer,
                this.renderer.PageModel?.Opportunity?.id,
                this.renderer.PageModel?.Opportunity,
                this.renderer.CurrentSubscription,
                this.renderer.CurrentScanMode,
                LicenseScannerEventLoggingInfo.EventTypes.ScanMode,
                scanMode.ToString()));

            // The event above logs the old mode before the new ordinal-mapped mode is stored.
            this.renderer.CurrentScanMode = (LicenseScanResult.ScanModes)scanMode.Ordinal();
        }

        /// <summary>
        /// Goes the back.
        /// </summary>
        public void GoBack()
        {
            if (this.renderer == null)
            {
                return;
            }

            ServiceHelper.LoggingService.LogEvent(LicenseScannerEventLoggingInfo.CreateAppCenterEvent(
                this.renderer.PageModel?.Customer,
                this.renderer.PageModel?.Opportunity?.id,
                this.renderer.PageModel?.Opportunity,
                this.renderer.CurrentSubscription,
                this.renderer.CurrentScanMode,
                LicenseScannerEventLoggingInfo.EventTypes.Exit));

            this.renderer.GoBack();
        }
    }
}
