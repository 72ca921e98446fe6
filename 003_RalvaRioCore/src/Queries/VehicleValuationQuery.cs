/*
 * Builds a valuation query string with all five parameters always present, unescaped.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VehicleValuationQuery : IQuery
    {
        public string VIN { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public int Mileage { get; set; }
        public bool ShowAll { get; set; }

        public VehicleValuationQuery()
        {
            ShowAll = false;
        }
        public string BuildUrl()
        {
            // Mileage always appears, 0 by default; bool formats as "True" or "False", and the
            // constructor sets False.
            return "?VIN=" + VIN + "&State=" + State + "&Zip=" + Zip + "&Mileage=" + Mileage + "&showAll=" + ShowAll;
        }
    }
}
