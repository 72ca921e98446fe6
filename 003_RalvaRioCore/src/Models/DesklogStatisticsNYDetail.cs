
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// One customer counted in a desk log category (e.g. "UPS_IN_SHOWROOM_NEW", "SOLD_WRITE_NEW_TODAY").
    /// </summary>
    public class DesklogStatisticsNYDetail
    {
        public string Category { get; set; }
        public int PersonId { get; set; }
        public string CustomerName { get; set; }
        public string Salesperson { get; set; }
    }
}
