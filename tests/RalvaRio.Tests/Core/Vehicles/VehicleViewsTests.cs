/*
 * Builds Xamarin.Forms vehicle and journey views in memory, gives each one an anonymous object as
 * its binding context, and checks what the bindings produce, either as label texts gathered by
 * Texts or as a control found with FindByName. The last two tests call CustomerJourneyPageModel's
 * static step rules directly. Being in the ServiceFake collection, these tests run one at a time
 * with the other classes that share the fake's static handlers.
 */
using System.Collections.Generic;
using System.Linq;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;
using Steps = RalvaRio.Util.Helpers.Constants.CustomerJourney.Steps;

namespace RalvaRio.Tests.Core.Vehicles
{
    // The vehicle views read the members that their models hold, and the journey's tiles take their state from the status.
    [Collection(nameof(ServiceFake))]
    public class VehicleViewsTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one. It clears any
        /// handler an earlier test in the collection left in ServiceFake, then calls
        /// RegisterUnlessResolvable for the three service interfaces.
        /// </summary>
        public VehicleViewsTests()
        {
            FormsTestPlatform.Init();
            ServiceFake.Handlers.Clear();
            ServiceFake.RegisterUnlessResolvable<IClientService>();
            ServiceFake.RegisterUnlessResolvable<INavigationService>();
            ServiceFake.RegisterUnlessResolvable<IPermissionService>();
        }

        /// <summary>
        /// Walks the logical tree depth first, each child before its own children, and yields one
        /// entry per Label: its FormattedText as a string when set, otherwise Text, which may be
        /// null. The root itself is not read. For a layout holding Label "A" and a grid with Label
        /// "B", the result is "A", "B".
        /// </summary>
        static IEnumerable<string> Texts(Element element) =>
            element.LogicalChildren.SelectMany(child => (child is Label label ? new[] { label.FormattedText?.ToString() ?? label.Text } : new string[0]).Concat(Texts(child)));

        [Fact]
        public void The_hero_header_shows_the_vehicles_vin_and_its_year_make_model_and_trim()
        {
            // Bindings find properties by name, so an anonymous object with a Vehicle property
            // serves as the context. The header must prefix the VIN and join year, make, model and
            // trim with single spaces.
            var header = new VehicleHeroHeader { BindingContext = new { Vehicle = new Vehicle { Vin = "1AUXT3E40RA000111", Year = 2024, Make = "Aurex", Model = "Trailmark", Trim = "EX AWD" } } };

            var texts = Texts(header).ToList();
            Assert.Contains("VIN 1AUXT3E40RA000111", texts);
            Assert.Contains("2024 Aurex Trailmark EX AWD", texts);
        }

        [Fact]
        public void The_virtual_lots_rows_show_the_sought_vehicles_year_make_and_model()
        {
            // Order matters here. Null and empty labels are dropped first. The next five texts
            // must be year, make, model and stock number, then "Primary" because IsPrimaryVehicle
            // is set.
            var page = new VirtualLotPage { BindingContext = new { Opportunity = new Opportunity { SoughtVehicles = new List<SoughtVehicle> { new SoughtVehicle { VehicleYear = 2021, VehicleMake = "Norvik", VehicleModel = "Ridgeback", StockNumber = "U2001", IsPrimaryVehicle = true } } } } };

            var texts = Texts(page).ToList();
            Assert.Equal(new[] { "2021", "Norvik", "Ridgeback", "U2001", "Primary" }, texts.Where(text => !string.IsNullOrEmpty(text)).Take(5));
        }

        [Fact]
        public void The_details_view_vehicle_button_hands_its_command_the_primary_vehicle()
        {
            var primary = new SoughtVehicle { StockNumber = "R1001" };
            // Assert.Same checks identity, so CommandParameter must be bound to this SoughtVehicle
            // object itself.
            var page = new CustomerDetailsPage { BindingContext = new { Opportunity = new Opportunity { SoughtVehicle = primary } } };

            var button = (Button)page.FindByName("ViewVehicleButton");
            Assert.Same(primary, button.CommandParameter);
        }

        [Fact]
        public void The_greet_page_lets_go_of_its_price_range_without_an_invalid_maximum()
        {
            // The floats widen to doubles that are not exactly 38.95, hence the two-digit
            // precision when Maximum is compared.
            var page = new GreetPage { BindingContext = new { MinValue = 18.75f, MaxValue = 38.95f, LowPrice = 18.75f, HighPrice = 38.95f } };
            var slider = (Slider)page.FindByName("HighPriceSlider");
            Assert.Equal(38.95, slider.Maximum, 2);

            // Clearing the context takes every binding's source away. Record.Exception catches
            // anything the page throws, and the test requires that nothing is thrown.
            var exception = Record.Exception(() => page.BindingContext = null);

            Assert.Null(exception);
        }

        [Fact]
        public void A_saved_test_drive_shows_the_distance_and_speeds_that_the_server_sends()
        {
            var summary = Newtonsoft.Json.JsonConvert.DeserializeObject<TestDriveSummary>("{\"DistanceTraveled\":1.4,\"AvgSpeed\":21,\"MaxSpeed\":34}");
            var page = new TestDriveSummaryPage { BindingContext = new { TestDrive = new TestDriveSummaryRowModel { Summary = summary } } };

            var texts = Texts(page).ToList();
            Assert.Contains("Distance 1.4 mi", texts);
            Assert.Contains("Average speed 21 mph", texts);
            Assert.Contains("Top speed 34 mph", texts);
        }

        [Theory]
        [InlineData(Steps.CustomerGreet, nameof(CustomerJourneyStatus.Greeting))]
        [InlineData(Steps.Wants, nameof(CustomerJourneyStatus.InventorySearch))]
        [InlineData(Steps.TestDriveProspect, nameof(CustomerJourneyStatus.Demo))]
        [InlineData(Steps.TradeEvaluation, nameof(CustomerJourneyStatus.TradeIn))]
        [InlineData(Steps.CreditScore, nameof(CustomerJourneyStatus.OfferedCreditApp))]
        [InlineData(Steps.Credit, nameof(CustomerJourneyStatus.CreditApp))]
        [InlineData(Steps.Quote, nameof(CustomerJourneyStatus.Quote))]
        public void A_journey_step_is_complete_when_its_status_flag_is_set(Steps step, string flag)
        {
            var status = new CustomerJourneyStatus();
            Assert.False(CustomerJourneyPageModel.IsStepComplete(step, status));

            // The row's flag is set by reflection, so it must be a public, writable bool property.
            // Once it is set the step completes, but a null status never counts as complete.
            typeof(CustomerJourneyStatus).GetProperty(flag).SetValue(status, true);
            Assert.True(CustomerJourneyPageModel.IsStepComplete(step, status));
            Assert.False(CustomerJourneyPageModel.IsStepComplete(step, null));
        }

        [Fact]
        public void Only_the_greeting_the_vehicle_search_and_the_finish_open_without_an_opportunity()
        {
            // Enum.GetValues returns members in ascending order of value. The expected array must
            // therefore list, in that order, exactly the steps for which NeedsOpportunity is
            // false.
            var open = System.Enum.GetValues(typeof(Steps)).Cast<Steps>().Where(step => step != Steps.Unknown && !CustomerJourneyPageModel.NeedsOpportunity(step));

            Assert.Equal(new[] { Steps.CustomerGreet, Steps.TypeOfVehicle, Steps.Wants, Steps.RecommendedVehicles, Steps.Finish }, open);
        }
    }
}
