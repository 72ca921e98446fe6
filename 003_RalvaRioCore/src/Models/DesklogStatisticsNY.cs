
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The dealership's desk log totals of a day (DesklogStatisticsNY endpoint).
    /// </summary>
    public class DesklogStatisticsNY
    {
        public int TotalShowroomUps { get; set; }
    }
}
