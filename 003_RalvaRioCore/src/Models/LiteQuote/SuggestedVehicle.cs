/*
 * Describes the vehicle a lite quote suggests next: year, make, model, trim, exterior color, VIN,
 * stock number and id.
 */
namespace RalvaRio.Core.Models.LiteQuote
{
    public class SuggestedVehicle
    {
        // Public Properties

        public int Year { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Trim { get; set; }

        public string ExtColor { get; set; }

        public string VIN { get; set; }

        public string StockNumber { get; set; }

        public int VehicleId { get; set; }
    }
}
