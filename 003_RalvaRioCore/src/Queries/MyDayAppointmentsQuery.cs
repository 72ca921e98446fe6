using System;
using RalvaRio.Util.Queries;

namespace RalvaRio.Core.Queries
{
    /// <summary>
    /// This query is used to get the My Day Appointments.
    /// </summary>
    public class MyDayAppointmentsQuery: BaseQuery
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public MyDayAppointmentsQuery()
        {
            Endpoint = "MyDayAppointments";
            StartDate = DateTime.Today;
            // Covers today from midnight to 23:59:59 local time.
            EndDate = DateTime.Today.AddHours(23)
                .AddMinutes(59).AddSeconds(59);
        }
    }

}
