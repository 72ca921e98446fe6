/*
 * Holds one appointment row as the server sends it: the opportunity and customer it belongs to,
 * who handles it, its status text and comment, when it is due, and flags for its state.
 */
using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An appointment in the desk log statistics (SalesAppointments endpoint).
    /// </summary>
    public class SalesAppointment
    {
        public int OpportunityID { get; set; }
        public int CustomerId { get; set; }
        public string Customer { get; set; }
        public string Salesperson { get; set; }
        public string AppointmentStatus { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Null when no due date was given.
        /// </summary>
        public DateTime? DueDate { get; set; }
        public bool CreatedToday { get; set; }
        public bool IsCompleted { get; set; }
        public bool IsConfirmed { get; set; }
        public bool IsNoShow { get; set; }
        public bool IsOverDue { get; set; }
        public bool IsSold { get; set; }
    }
}
