/*
 * Checks the vehicle price rules: which of the retail, MSRP and internet prices is shown, and
 * under which label. The rules are checked for raw values, for sought and null vehicles, and for
 * quotes.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Rules;
using Xunit;

namespace RalvaRio.Tests.Core.Rules
{
    public class VehicleRulesTests
    {
        /// <summary>
        /// The rows trace the order. Retail 5 wins as "Price". With retail 0, a new unit
        /// (lower-case "n" counts too) shows MSRP 4. A used "U" unit skips MSRP and shows internet
        /// 3. All zeros give no price, still labelled "Price".
        /// </summary>
        [Theory]
        [InlineData(5, 4, 3, "N", 5, "Price")]
        [InlineData(0, 4, 3, "n", 4, "MSRP")]
        [InlineData(0, 4, 3, "U", 3, "Price")]
        [InlineData(0, 0, 0, "N", null, "Price")]
        public void Display_price_is_retail_then_msrp_of_a_new_unit_then_internet(int retail, int msrp, int internet, string type, int? price, string label)
        {
            Assert.Equal(price, (int?)VehicleRules.DisplayPrice(retail, msrp, internet, type));
            Assert.Equal(label, VehicleRules.DisplayPriceLabel(retail, msrp, internet, type));
        }

        [Fact]
        public void A_sought_vehicle_without_a_price_shows_its_msrp_and_none_shows_nothing()
        {
            var soughtVehicle = new SoughtVehicle { Price = null, Msrp = 31000, NewUsedDemo = "N" };

            Assert.Equal(31000m, VehicleRules.DisplayPrice(soughtVehicle));
            Assert.Equal("MSRP", VehicleRules.DisplayPriceLabel(soughtVehicle));
            // The casts pick the overload: a null vehicle gives no price, but its label still
            // defaults to "Price".
            Assert.Null(VehicleRules.DisplayPrice((SoughtVehicle)null));
            Assert.Equal("Price", VehicleRules.DisplayPriceLabel((Vehicle)null));
        }

        [Fact]
        public void Quote_price_label_names_msrp_only_when_the_quote_is_a_new_units_msrp()
        {
            Assert.Equal("MSRP", VehicleRules.QuotePriceLabel(30000, 31000, 31000, "N"));
            Assert.Equal("Price", VehicleRules.QuotePriceLabel(30000, 31000, 31000, "U"));
            Assert.Equal("Price", VehicleRules.QuotePriceLabel(31000, 31000, 31000, "N"));
        }
    }
}
