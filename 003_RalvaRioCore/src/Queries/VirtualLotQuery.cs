/*
 * Builds a query string from four integer ids.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VirtualLotQuery : IQuery
    {
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public int SoughtVehicleId { get; set; }
        public int OpportunityId { get; set; }

        public string BuildUrl()
        {
            // Every id is always sent, 0 when unset; OpportunityId goes out under the name
            // opptyId.
            return "?companyId=" + CompanyId + "&childCompanyId=" + ChildCompanyId + "&soughtVehicleId=" + SoughtVehicleId + "&opptyId=" + OpportunityId;
        }
    }
}
