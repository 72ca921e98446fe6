using System;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A row of the desk log (DesklogEntries endpoint); as page argument it carries the statistic
    /// and the dates the entries page lists.
    /// </summary>
    public class DesklogEntry
    {
        public int CustomerID { get; set; }
        public string Customer { get; set; }
        public int? OpptyID { get; set; }
        public string SoughtVehicle { get; set; }
        public int? SalespersonId { get; set; }
        public string Salesperson { get; set; }
        public string Source { get; set; }
        public string NewUsed { get; set; }
        public string Status { get; set; }
        public string SubStatus { get; set; }
        public decimal FrontGross { get; set; }
        public decimal BackGross { get; set; }
        public DateTime Entry { get; set; }
        public string Comments { get; set; }

        public long StatisticsType { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int DeptFilterId { get; set; }

        /// <summary>
        /// A new internet lead as a desk log row, so both lists of the leads page hold one type.
        /// </summary>
        public static DesklogEntry CreateFrom(InternetSalesNewLead lead)
        {
            return new DesklogEntry
            {
                CustomerID = lead.CustomerID,
                Customer = lead.Customer,
                OpptyID = lead.OpptyID,
                SoughtVehicle = lead.SoughtVehicle,
                SalespersonId = lead.SalespersonId,
                Salesperson = lead.Salesperson,
                Source = lead.Source,
                Entry = lead.Entry,
                Comments = lead.Task
            };
        }
    }
}
