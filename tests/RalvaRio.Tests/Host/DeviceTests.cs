using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The device's part: the renderers of the pages it shows, and a finger's inputs.
    public class DeviceTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public DeviceTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TheVinScannerPageComesWithItsRenderersAndBackLeavesItThroughTheNavigationPagesRenderer()
        {
            var screens = fixture.RunShowing("An error occurred while trying to initialize the barcode scanner.", ServerFixture.Manager.Concat(new[] { "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "wait",
                "tap Alex Becker", "wait", "tap AddVehicleButton", "wait", "tap ScanVinButton", "wait", "answer OK", "back", "wait" }).ToArray());

            // The Cognex reader is Java, which the device runs none of: the app says so in its own alert.
            Assert.Contains("Page BarCodeScanPage: VIN Scanner", screens[15]);
            Assert.Contains("An error occurred while trying to initialize the barcode scanner", screens[15]);
            Assert.Contains("Page CustomerDetailsPage", screens[17]);
            Assert.DoesNotContain(screens, screen => screen.Contains("The app threw"));
        }
    }
}
