using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A damage marked on a trade-in (TradeInDamage endpoint): where on which picture of the vehicle,
    /// its kind (DamageId, see DamageType), notes and photo. Its kind and notes, which the damage list
    /// shows, raise their changes when an edit is saved back into it.
    /// </summary>
    public class TradeInDamage : BaseBindableObject
    {
        int damageId;
        string notes;

        public int Id { get; set; }
        public int TradeInId { get; set; }
        public int OpportunityId { get; set; }
        public int DamageId { get => damageId; set { damageId = value; RaisePropertyChanged(); } }
        public int DamageLocationId { get; set; }
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        public int VehicleWidth { get; set; }
        public int VehicleHeight { get; set; }
        public string Notes { get => notes; set { notes = value; RaisePropertyChanged(); } }
        public string ImageUrl { get; set; }
        public string Base64Image { get; set; }

        public override void Dispose()
        {
            ImageUrl = null;
            Base64Image = null;
            base.Dispose();
        }
    }
}
