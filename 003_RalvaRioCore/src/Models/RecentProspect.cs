/*
 * Holds one row of recent prospect activity: the company, person and user ids, the customer,
 * activity and salesperson names, optional dates, and the deal status and substatus.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class RecentProspect
    {
        public int CompanyId { get; set; }
        public int PersonId { get; set; }
        public int UserId { get; set; }
        public string Customer { get; set; }
        public string Activity { get; set; }
        public DateTime? Date { get; set; }
        public string Salesperson { get; set; }
        public DateTime? ProspectIn { get; set; }
        public string DealStatus { get; set; }
        public string DealSubStatus { get; set; }
        public string ChildCompany { get; set; }
    }
}
