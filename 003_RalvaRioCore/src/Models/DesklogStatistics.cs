
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The user's desk log figures of today (DesklogStatistics endpoint).
    /// </summary>
    public class DesklogStatistics
    {
        public int Ups { get; set; }
        public int Sold { get; set; }
        public int Appointments { get; set; }
    }
}
