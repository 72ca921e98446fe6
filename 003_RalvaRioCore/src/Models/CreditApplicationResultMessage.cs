/*
 * Bundles a customer, their credit applicant record, and one credit decision, despite the plural
 * property name.
 */
#region Namespace/usings
using Newtonsoft.Json;
#endregion

namespace RalvaRio.Core.Models
{
    public class CreditApplicationResultMessage
    {
        public ALNOVIACustomer Customer { get; set; }
        public CreditApplicant CreditApplicant { get; set; }
        public CreditDecision CreditDecisions { get; set; }
    }
}
