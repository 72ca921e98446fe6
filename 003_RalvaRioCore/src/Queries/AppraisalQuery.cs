/*
 * Builds a vehicleId query string; a null VehicleId yields "?vehicleId=" with no value.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class AppraisalQuery : IQuery
    {
        public int? VehicleId { get; set; }

        public string BuildUrl()
        {
            return "?vehicleId="+VehicleId;
        }
    }

}
