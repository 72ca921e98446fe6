using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The server's stand-in answers in the shapes that the app reads, with seed data that its pages show.
    // "answer OK" closes an alert that the login may leave (a handled exception of the push registration).
    public class ServerShapesTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public ServerShapesTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        static string[] As(string[] login, params string[] commands)
        {
            return login.Concat(commands).ToArray();
        }

        [Fact]
        public void TheManagersMenuShowsItsFifteenItems()
        {
            var screens = fixture.Run(As(ServerFixture.Manager, "answer OK", "menu"));

            var items = screens[6].Split(Environment.NewLine).Where(line => line.EndsWith("(tappable)")).ToArray();
            Assert.Equal(15, items.Length);
            foreach (var item in new[] { "INTERNET LEADS", "REPORTS", "DESKLOG STATISTICS", "MANAGER DASHBOARD", "SERVICE EQUITY", "APPRAISAL LOG", "VEHICLE COMPARISON", "TEXTING" })
            {
                Assert.Contains("Label: " + item + " (tappable)", screens[6]);
            }
        }

        [Fact]
        public void AlexBeckerFoundByNameShowsHisPhoneOpportunitySalesTeamAndActivities()
        {
            var screens = fixture.Run(As(ServerFixture.Manager, "answer OK", "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait",
                "tap Alex Becker", "wait", "wait", "tap PreviousActivitiesButton", "wait"));

            Assert.Contains("- Alex Becker (555) 201-3344", screens[11]);
            var details = screens[14];
            Assert.Contains("Page CustomerDetailsPage", details);
            Assert.Contains("Label: OPPORTUNITY" + Environment.NewLine + "  Label: Active" + Environment.NewLine + "  Label: Showroom" + Environment.NewLine + "  Label: Walk-in", details);
            Assert.Contains("Label: SALES TEAM" + Environment.NewLine + "  Label: Dana Morgan" + Environment.NewLine + "  Label: Sales Manager", details);
            Assert.Contains("Button AddTradeInButton: Add Trade", details);
            Assert.Contains("Label: Sales Appointment" + Environment.NewLine + "  Label: " + DateTime.Today.AddHours(15).ToString("M/d/yyyy h:mm tt", CultureInfo.InvariantCulture), details);
            Assert.Contains("Label: Phone Call" + Environment.NewLine + "  Label: " + DateTime.Today.AddDays(2).AddHours(10).ToString("M/d/yyyy h:mm tt", CultureInfo.InvariantCulture) + Environment.NewLine + "  Label: Sam Ortiz", details);
            var previous = screens[16];
            Assert.Contains("Label: Send Email" + Environment.NewLine + "  Label: " + DateTime.Today.AddDays(-2).AddHours(9.5).ToString("M/d/yyyy h:mm tt", CultureInfo.InvariantCulture) + Environment.NewLine + "  Label: Dana Morgan", previous);
            Assert.Contains("Label: Phone Call" + Environment.NewLine + "  Label: " + DateTime.Today.AddDays(-3).AddHours(10).AddMinutes(20).ToString("M/d/yyyy h:mm tt", CultureInfo.InvariantCulture), previous);
        }

        [Fact]
        public void ProspectsListsTheActiveDealsOfTheLastSevenDaysAndInventoryItsNewVehiclesWithTheUsedOnesInItsFilters()
        {
            var screens = fixture.Run(As(ServerFixture.Manager, "answer OK", "menu", "tap PROSPECTS", "wait", "menu", "tap INVENTORY", "wait", "tap Filters", "wait", "toggle off"));

            Assert.Contains("ListView ProspectsList" + Environment.NewLine + "    - Alex Becker Active " + DateTime.Today.ToString("M/d/yyyy") + " Dana Morgan" + Environment.NewLine + "    - Maria Lopez Active", screens[8]);
            var inventory = screens[11];
            Assert.Contains("- 2024 Aurex Citylane Base R1002 1AUXC1B22RA000222 24500", inventory);
            Assert.Contains("- 2024 Aurex Trailmark EX AWD R1001 1AUXT3E40RA000111 38950", inventory);
            Assert.DoesNotContain("Norvik", inventory);
            var filters = screens[14];
            Assert.Contains("Label: Used Vehicles" + Environment.NewLine + "  Switch: on", filters);
            Assert.Contains("Label: Norvik", filters);
            Assert.Contains("Label: Ridgeback", filters);
        }
    }
}
