/*
 * Summarizes one credit application: its request and application ids, customer and salesperson
 * names, submission time with two preformatted strings, and the lender decisions it received.
 */
#region Namespace/usings
using System;
using System.Collections.Generic;
#endregion

namespace RalvaRio.Core.Models
{
    public class CreditApplicant
    {
        public int RequestId { get; set; }
        public string Customer { get; set; }
        public string Salesperson { get; set; }
        public DateTime Submitted { get; set; }
        public string SubmittedString { get; set; }
        public string FullSubmittedString { get; set; }
        public List<CreditDecision> CreditDecisions { get; set; }
        public int CreditApplicationId { get; set; }
        public int ProductOrServiceId { get; set; }
    }
}
