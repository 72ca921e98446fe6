/*
 * Holds a person id, a deal id, a panel name and a list of desklog panels; it builds no URL.
 */
using System.Collections.Generic;
using RalvaRio.Core.Models;

namespace RalvaRio.Svc.Queries
{
    public class CustomerJourneyPanelQuery
    {
        public long PersonId { get; set; }
        public long DealId { get; set; }
        public string PanelName { get; set; }
        public List<CustomerJourneyDesklogPanel> PanelList { get; set; }
    }
}
