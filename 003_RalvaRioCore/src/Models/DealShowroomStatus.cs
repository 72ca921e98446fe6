/*
 * Pairs a deal id with whether that deal is in the showroom.
 */
namespace RalvaRio.Core.Models
{
    public class DealShowroomStatus
    {
        public bool IsInShowroom { get; set; }
        public int DealId { get; set; }
    }
}
