/*
 * Fetches desking role details through the endpoint store service under the "DeskingRole"
 * controller. GetDeskingRoleDetailsAsync first flushes the store with a null key, then calls
 * GetAsync with a new query whose BuildUrl adds no text.
 */
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    public class DeskingRoleDetailsQuery : IQuery
    {
        public static string Controller = "DeskingRole";

        public long DealId { get; set; }

        public static IEndpointStoreService StoreService
        {
            get
            {
                return FreshIOC.Container.Resolve<IEndpointStoreService>();
            }
        }

        public static async Task<DeskingRoleDetails> GetDeskingRoleDetailsAsync()
        {
            // Runs before the fetch on every call, passing a null key to FlushStore.
            ClearStore();
            return await StoreService.GetAsync<DeskingRoleDetails>(Controller, new DeskingRoleDetailsQuery());
        }

        public static void ClearStore(IQuery key = null)
        {
            StoreService.FlushStore(Controller, key);
        }

        public string BuildUrl()
        {
            string url = "";
            return url;
        }
    }
}
