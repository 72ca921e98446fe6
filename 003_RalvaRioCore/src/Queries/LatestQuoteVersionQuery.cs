/*
 * Fetches the latest quote version number for a deal through the endpoint store service under the
 * "LatestQuoteVersion" controller. The store key is a query whose BuildUrl gives "?dealId=N",
 * which ClearStore can also flush.
 */
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Threading.Tasks;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    public class LatestQuoteVersionQuery : IQuery
    {
        public static string Controller = "LatestQuoteVersion";
        public long DealId { get; set; }

        /// <summary>
        /// Sets the deal id that BuildUrl writes into "?dealId=N".
        /// </summary>
        public LatestQuoteVersionQuery(long dealId)
        {
            DealId = dealId;
        }

        public static IEndpointStoreService StoreService
        {
            get
            {
                return FreshIOC.Container.Resolve<IEndpointStoreService>();
            }
        }

        public static async Task<int?> GetLatestQuoteVersionAsync(long dealId, bool noCache)
        {
            // When noCache is true, the entry for this deal is flushed before the fetch. The flush
            // key and the fetch key are separate instances built from the same deal id.
            if (noCache)
                ClearStore(new LatestQuoteVersionQuery(dealId));
            return await StoreService.GetAsync<int?>(Controller, new LatestQuoteVersionQuery(dealId));
        }

        public static void ClearStore(IQuery key = null)
        {
            StoreService.FlushStore(Controller, key);
        }

        public string BuildUrl()
        {
            string url = string.Format("?dealId={0}", DealId);
            return url;
        }
    }
}
