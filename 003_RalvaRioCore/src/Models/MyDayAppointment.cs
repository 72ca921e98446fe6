using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// One of the user's appointments of the day on the home page; ID is the customer's.
    /// </summary>
    public class MyDayAppointment
    {
        public int? ID { get; set; }
        public string Name { get; set; }
        public DateTime? DueDate { get; set; }
        public string Comment { get; set; }
    }
}
