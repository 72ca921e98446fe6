/*
 * A data holder for one new internet sales lead. It holds the customer, the sought vehicle, the
 * salesperson, the lead source and task ids, plus the entry time and elapsed time.
 */
namespace RalvaRio.Core.Models
{
    using System;

    public class InternetSalesNewLead
    {
        public int CustomerID { get; set; }

        public string Customer { get; set; }

        /// <summary>
        /// The nullable ids allow a lead that has no opportunity, salesperson, task type or task
        /// yet.
        /// </summary>
        public int? OpptyID { get; set; }

        public string SoughtVehicle { get; set; }

        public int? SalespersonId { get; set; }

        public string Salesperson { get; set; }

        public int? TaskTypeId { get; set;  }

        public string Source { get; set; }

        public TimeSpan ElapsedTime { get; set; }

        public DateTime Entry { get; set; }

        public long? TaskId { get; set; }

        public long? InboundTaskId { get; set; }

        public string Task { get; set; }
    }
}
