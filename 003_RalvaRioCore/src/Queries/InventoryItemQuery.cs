/*
 * Builds the path or query text for an inventory item, looked up by vehicle id or VIN and
 * optionally narrowed to an item type.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.Queries
{
    public class InventoryItemQuery : IQuery
    {
        public int? VehicleId { get; set; }
        public string VIN { get; set; }
        public InventoryItem.ItemTypes? ItemType { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            // VehicleId takes precedence over VIN. With ItemType set, the id goes in the path as
            // "/15/<type name>"; without it the result is "?vehicleId=15". With neither an id nor
            // a VIN the result is empty.
            if (VehicleId.HasValue)
            {
                if (ItemType.HasValue)
                {
                    url = string.Format("/{0}/{1}", VehicleId, ItemType.Value);
                }
                else
                {
                    url = string.Format("?vehicleId={0}", VehicleId);
                }
            }
            else if (!string.IsNullOrEmpty(VIN))
            {
                // The VIN forms are "/VIN/<vin>/<type name>" when ItemType is set and "/VIN/<vin>"
                // when it is not.
                if (ItemType.HasValue)
                {
                    url = string.Format("/VIN/{0}/{1}", VIN, ItemType.Value);
                }
                else
                {
                    url = "/VIN/" + VIN;
                }
            }

            return url;
        }
    }
}
