/*
 * Builds a query string with the VIN, appended as given, and adds the vehicle id when one is set.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;

using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
    public class VehicleHistoryQuery : IQuery
    {
        public string VIN { get; set; }
        public int? VehicleId { get; set; }

        public string BuildUrl()
        {
            // A null VIN leaves "?VIN=" with no value. VIN V with vehicle 5 gives
            // "?VIN=V&vehicleId=5".
            string query = "?VIN=" + VIN;

            if (VehicleId != null)
            {
                query += "&vehicleId=" + VehicleId.ToString();
            }

            return query;
        }
    }
}
