using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // Alerts that the app's services send reach the screen; a popup bound to its page's page model closes
    // without killing the page, and Android's back closes the popup first.
    public class AlertsPopupsTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public AlertsPopupsTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // The server stops after the login (on a server of this test's own): HOME's requests fail and DataService's
        // handled exception shows as the app's alert. "answer OK" closes an alert that the login may have left.
        [Fact]
        public void AFailedRequestShowsTheAppsAlert()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = LoginTests.StartServer(port);
            var stopped = false;
            try
            {
                var screens = StartTests.RunDeviceShowing("No network connection is available. Please check your connection and try again.",
                    $"--api http://127.0.0.1:{port}/alnovia/api/", null, () => { LoginTests.Stop(server); stopped = true; },
                    ServerFixture.Manager.Concat(new[] { "answer OK", null, "menu", "tap HOME", "wait" }).ToArray()).Split("> ");

                Assert.Contains("Alert: Application Exception" + Environment.NewLine
                    + "  No network connection is available. Please check your connection and try again.", screens[9]);
                Assert.Contains("Page HomePage", screens[9]);
            }
            finally
            {
                if (!stopped)
                    LoginTests.Stop(server);
            }
        }

        // Apply closes CustomerFilters and filters the list (Chris Becker is sold); the search page still searches,
        // and back with the filters open closes them and leaves the search page.
        [Fact]
        public void TheFiltersPopupClosesAndTheSearchPageGoesOn()
        {
            var screens = fixture.Run(ServerFixture.Manager.Concat(new[] { "answer OK", "menu", "tap SEARCH CUSTOMERS", "wait",
                "type SearchEntry Becker", "tap SearchButton", "wait", "tap Filters", "toggle SoldSwitch", "tap ApplyFiltersButton", "wait",
                "type SearchEntry Alex", "tap SearchButton", "wait", "tap Filters", "back", "wait" }).ToArray());

            Assert.Contains("Chris Becker", screens[11]);
            Assert.Contains("Popup Page CustomerFilters", screens[13]);
            Assert.Contains("Switch SoldSwitch: off", screens[13]);
            Assert.DoesNotContain("Popup Page", screens[15]);
            Assert.Contains("Alex Becker", screens[15]);
            Assert.DoesNotContain("Chris Becker", screens[15]);
            Assert.Contains("Alex Becker", screens[18]);
            Assert.Contains("Popup Page CustomerFilters", screens[19]);
            Assert.Contains("Page SearchCustomerPage", screens[21]);
            Assert.Contains("Alex Becker", screens[21]);
            Assert.DoesNotContain("Popup Page", screens[21]);
        }
    }
}
