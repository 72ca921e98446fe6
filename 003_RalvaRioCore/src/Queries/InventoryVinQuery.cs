/*
 * Builds the path "/VIN/<vin>" from the VIN as given.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class InventoryVinQuery : IQuery
    {
        public string VIN { get; set; }

        public string BuildUrl()
        {
            return "/VIN/" + this.VIN;
        }
    }
}
