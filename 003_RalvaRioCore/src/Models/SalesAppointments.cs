using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An appointment row of the manager's desk log dashboard (SalesAppointments endpoint).
    /// </summary>
    public class SalesAppointments
    {
        public int CustomerId { get; set; }
        public string Customer { get; set; }
        public string Salesperson { get; set; }
        public DateTime? DueDate { get; set; }
        public bool? CreatedToday { get; set; }
        public bool? IsCompleted { get; set; }
        public bool? IsConfirmed { get; set; }
        public bool? IsNoShow { get; set; }
        public bool? IsOverDue { get; set; }
        public bool? IsSold { get; set; }
    }
}
