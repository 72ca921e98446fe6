using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // Issue 24's jobs through the device's stand-in against one server for the class: the customer journey,
    // the vehicles, the virtual lot, the comparison and the eBrochure.
    public class VehicleJourneyTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public VehicleJourneyTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // From the home page to Alex Becker's details.
        static readonly string[] AlexBecker =
        {
            "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Alex Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait",
        };

        // From his details to his journey.
        static readonly string[] Journey = { "tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait" };

        string[] RunAsManager(params string[] commands)
        {
            return fixture.Run(ServerFixture.Manager.Concat(AlexBecker).Concat(commands).ToArray());
        }

        [Fact]
        public void TheJourneyOffersEachStepWithItsStateAndOpensItForTheProspect()
        {
            var screens = RunAsManager(Journey.Concat(new[] { "tap CustomerGreet", "wait" }).ToArray());

            var journey = screens.Last(screen => screen.Contains("Page CustomerJourneyPage"));
            foreach (var step in new[] { "Greet", "Vehicle Search", "Test Drive", "Trade Evaluation", "Credit Score", "Credit Application", "Quote", "Protection Plans", "Documents", "Finish" })
                Assert.Contains(": " + step, journey);
            Assert.Contains("Label: Not started", journey);
            Assert.Contains("Label: Appraisal", journey);
            Assert.Contains("Page GreetPage", screens.Last(screen => screen.StartsWith("wait")));
        }
    }
}
