
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A damage marked on a trade-in (TradeInDamage endpoint): where on which picture of the vehicle,
    /// its kind (DamageId, see DamageType), notes and photo.
    /// </summary>
    public class TradeInDamage
    {
        public int Id { get; set; }
        public int TradeInId { get; set; }
        public int OpportunityId { get; set; }
        public int DamageId { get; set; }
        public int DamageLocationId { get; set; }
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        public int VehicleWidth { get; set; }
        public int VehicleHeight { get; set; }
        public string Notes { get; set; }
        public string ImageUrl { get; set; }
        public string Base64Image { get; set; }

        public void Dispose()
        {
            ImageUrl = null;
            Base64Image = null;
        }
    }
}
