/*
 * Builds a query string from whichever of the trade-in, vehicle and opportunity ids are set,
 * always in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class TradeInQuery : IQuery
    {
        public int? TradeInId { get; set; }
        public int? VehicleId { get; set; }
        public int? OpportunityId { get; set; }

        public string BuildUrl()
        {
            List<string> queryParams = new List<string>();

            if (TradeInId.HasValue)
            {
                queryParams.Add("tradeInId=" + TradeInId.ToString());
            }

            if (VehicleId.HasValue)
            {
                queryParams.Add("vehicleId=" + VehicleId.ToString());
            }

            if (OpportunityId.HasValue)
            {
                queryParams.Add("opportunityId=" + OpportunityId.ToString());
            }

            // Only the ids that are set are joined with '&'. Vehicle 3 with opportunity 8 gives
            // "?vehicleId=3&opportunityId=8", and no ids set gives just "?".
            return "?" + String.Join("&", queryParams);
        }
    }
}
