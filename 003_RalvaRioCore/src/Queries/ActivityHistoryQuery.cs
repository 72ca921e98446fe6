/*
 * Builds a query string of company, child company and customer ids; a null CustomerId leaves the
 * customerId value empty.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class ActivityHistoryQuery : IQuery
    {
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public long? CustomerId { get; set; }
        public string BuildUrl()
        {
            return "?companyId=" + CompanyId.ToString() + "&childCompanyId=" + ChildCompanyId.ToString() + "&customerId=" + CustomerId.ToString();
        }
    }
}
