/*
 * Builds a market vehicle query string from the year, make, model, radius and aggregate flag.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class MarketVehiclesQuery : IQuery
    {
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int? Radius { get; set; }
        public bool Aggregate { get; set; } = true;

        public string BuildUrl()
        {
            // Writes 0 back into Radius when it is null, so this call changes the query object.
            // Aggregate is sent as "True" or "False".
            Radius = Radius ?? 0;
            return string.Format("?year={0}&make={1}&model={2}&radius={3}&aggregate={4}", Year, Make, Model, Radius, Aggregate);
        }
    }
}
