/*
 * Builds "?year=…&Model=…&make=…" without escaping; a null property leaves its value empty, e.g.
 * "?year=2019&Model=&make=X".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VehicleTrimQuery : IQuery
    {
        public string Model { get; set; }
        public string Make { get; set; }
        public string Year { get; set; }
        public int PageNumber { get; set; }

        public int Pull { get; set; }
        public string BuildUrl()
        {
            return "?year=" + Year + "&Model=" + Model + "&make=" + Make;
        }

    }
}
