/*
 * The page renderer gets its element before the scanner renderer does, and the test then expects
 * the scan page's ScannerContainer to hold the native control that the scanner renderer built.
 */
using Android.Content;
using RalvaRio.Controls;
using RalvaRio.Controls.Android.CustomRenderers;
using RalvaRio.Core.Pages;
using RalvaRio.Platform.Droid.CustomRenderers;
using RalvaRio.Tests.Util;
using Xunit;

namespace RalvaRio.Tests.Platform
{
    public class BarCodeScannerContainerTests
    {
        [Fact]
        public void TheCameraModesScannerContainerReachesTheScanPage()
        {
            FormsTestPlatform.Init();
            var context = new ContextWrapper(null);
            var page = new BarCodeScanPage();
            using var pageRenderer = new BarCodeScanPageRenderer(context);
            pageRenderer.SetElement(page);

            var scannerRenderer = new BarCodeScannerRenderer(context);
            scannerRenderer.SetElement(new BarCodeScanner());

            Assert.NotNull(page.ScannerContainer);
            // Assert.Same checks identity, so the page must hold the scanner renderer's own
            // Control instance, not an equal one.
            Assert.Same(scannerRenderer.Control, page.ScannerContainer);
        }
    }
}
