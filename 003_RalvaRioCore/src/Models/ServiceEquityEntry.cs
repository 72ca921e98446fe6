using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A service customer with equity in a vehicle (ServiceEquity endpoint).
    /// </summary>
    public class ServiceEquityEntry
    {
        public int CustomerId { get; set; }
        public string CustomerFullname { get; set; }
        public bool CustomerAppointment { get; set; }
        public TimeSpan? Duration { get; set; }
        public DateTime? ServiceDate { get; set; }
    }
}
