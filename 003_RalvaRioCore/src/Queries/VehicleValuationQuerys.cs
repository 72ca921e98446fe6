/*
 * Builds a query string carrying VIN and mileage, plus an optional vehicle id.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VehicleValuationQuerys : IQuery
    {
        public string VIN { get; set; }
        public int Mileage { get; set; }
        public int? VehicleId { get; set; }

        public string BuildUrl()
        {
            string url = "?VIN=" + VIN + "&Mileage=" + Mileage;
            // VIN 1 with mileage 100 and VehicleId 7 gives "?VIN=1&Mileage=100&VehicleId=7";
            // without an id, the last part is omitted.
            if (VehicleId.HasValue)
            {
                url += "&VehicleId=" + VehicleId;
            }
            return url;
        }
    }
}
