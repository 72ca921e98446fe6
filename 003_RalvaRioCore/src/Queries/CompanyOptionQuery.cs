using System.Threading.Tasks;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    /// <summary>
    /// Asks the server whether a numeric company option is on, through the shared endpoint store.
    /// </summary>
    public class CompanyOptionQuery : IQuery
    {
        public static string Controller = "CompanyOption";

        public int Option { get; set; }

        public CompanyOptionQuery(int option)
        {
            Option = option;
        }

        /// <summary>
        /// Resolved from the container on every access, so it is only usable after FreshIOC
        /// registration.
        /// </summary>
        public static IEndpointStoreService StoreService => FreshIOC.Container.Resolve<IEndpointStoreService>();

        /// <summary>
        /// This method will find out if the company option is turned on or off for either the configured retailer or the
        /// logged in retailer if none is configured.
        /// </summary>
        /// <param name="companyOption">The enumerated company option.</param>
        /// <returns>Returns null, true or false.</returns>
        public static async Task<bool?> GetCompanyOptionAsync(int companyOption)
        {
            return await StoreService.GetAsync<bool?>(Controller, new CompanyOptionQuery(companyOption));
        }

        public string BuildUrl()
        {
            return $"?optionId={Option}";
        }
    }
}
