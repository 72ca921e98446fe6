using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    public class CreditIntegrationPartnersQuery : IQuery
    {
        public static string Controller = "CreditReport";

        public int       OpportunityId { get; set; }
        public int       CustomerId { get; set; }

        public CreditIntegrationPartnersQuery(int opportunityId, int customerId) {
            this.OpportunityId = opportunityId;
            this.CustomerId = customerId;
        }

        /// <summary>
        /// Resolved from FreshIOC on every access; the container must be set up first.
        /// </summary>
        public static IEndpointStoreService StoreService => FreshIOC.Container.Resolve<IEndpointStoreService>();

        /// <summary>
        /// This method queries the server or cache for the CreditIntegrationPartners model for a given opportunity.
        /// </summary>
        /// <param name="opportuntiyId">the opportunityId</param>
        /// <param name="customerId">the customerId</param>
        /// <param name="noCache">if true, a cache check is skipped and the server will be checked and theupdate cache</param>
        /// <returns></returns>
        public static async Task<CreditIntegrationPartners> GetCreditIntegrationPartnersAsync(int opportuntiyId, int customerId, bool noCache = false) {
            // The whole CreditReport store is flushed, not just this query's entry, so cached
            // results for other opportunities are dropped too.
            if (noCache) ClearStore();
            return await StoreService.GetAsync<CreditIntegrationPartners>(Controller, new CreditIntegrationPartnersQuery(opportuntiyId, customerId));
        }

        /// <summary>
        /// Flushes the store
        /// </summary>
        /// <param name="key"></param>
        public static void ClearStore(IQuery key = null)
        {
            StoreService.FlushStore(Controller, key);
        }

        public string BuildUrl()
        {
            // This string also serves as the cache identity, so both ids must be included for
            // entries to stay distinct.
            return $"?opportunityId={OpportunityId}&customerId={CustomerId}";
        }
    }
}
