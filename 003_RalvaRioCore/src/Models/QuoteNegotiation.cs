/*
 * Describes one negotiation over a quote, linking the company, quote, deal, salesperson, desking
 * manager and customer, plus status and last-edit details. Every value field except LastEditDate
 * is nullable, so a partly filled record can be held.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class QuoteNegotiation
    {
        public int? Id { get; set; }
        public int? id { get; set; }
        public int? CompanyId { get; set; }
        public int? QuoteId { get; set; }
        public int? DealId { get; set; }
        public int? SalespersonId { get; set; }
        public int? Status { get; set; }
        public DateTime LastEditDate { get; set; }
        public int? DeskingManagerId { get; set; }
        public int? LastEditUserId { get; set; }
        public int? CustomerId { get; set; }
        public string SalespersonName { get; set; }
        public string CustomerName { get; set; }
        public bool? WaitingOnDM { get; set; }
    }
}
