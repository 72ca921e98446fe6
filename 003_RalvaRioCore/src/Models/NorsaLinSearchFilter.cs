/*
 * A vehicle search filter by condition, type, make, model and price range, linked to a customer
 * and opportunity. The constructor sets NewUsedBoth to Both instead of the enum's default value.
 */
namespace RalvaRio.Core.Models
{
    public class NorsaLinSearchFilter
    {
        public NorsaLinSearchFilter()
        {
            NewUsedBoth = NewUsedBoth.Both;
        }

        public int id { get; set; }
        public NewUsedBoth NewUsedBoth { get; set; }
        public int VehicleTypeId { get; set; }
        public int CustomerId { get; set; }
        public int OpportunityId { get; set; }
        public int MakeId { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Prices are whole numbers, and an unset bound stays at zero.
        /// </summary>
        public int MinPrice { get; set; }
        public int MaxPrice { get; set; }
        public bool IsActive { get; set; }
        public int VehicleConditionId { get; set; }
    }
}
