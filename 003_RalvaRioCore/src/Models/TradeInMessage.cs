
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Opens the trade evaluation for a prospect, for a trade-in or a wholesale buy.
    /// </summary>
    public class TradeInMessage
    {
        public Prospect Prospect { get; set; }
        public TradeIn TradeIn { get; set; }
        public bool FromAppraisal { get; set; }
        public bool ShowVehicleList { get; set; }
        public bool CreateWholesaleBuy { get; set; }
        public bool EditWholesaleBuy { get; set; }
    }
}
