/*
 * Holds appointment counts by outcome; every count defaults to zero, and Set's initializer
 * restates that default.
 */
namespace RalvaRio.Core.Models
{
    public class AppointmentSummary
    {
        public int Appointments { get; set; }
        public int Confirmed { get; set; }
        public int Shows { get; set; }
        public int NoShows { get; set; }
        public int Overdue { get; set; }
        public int Sold { get; set; }
        public int Set { get; set; } = 0;
    }
}
