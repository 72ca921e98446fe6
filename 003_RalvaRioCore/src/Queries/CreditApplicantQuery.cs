/*
 * Formats customer and opportunity ids into a query string; both are plain ints, so unset values
 * are sent as 0.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CreditApplicantQuery : IQuery
    {
        public int customerId { get; set; }
        public int opportunityId { get; set; }
        public CreditApplicantQuery()
        {
        }

        public string BuildUrl()
        {
            return string.Format("?customerId={0}&opportunityId={1}", customerId, opportunityId);
        }
    }
}
