#region Namespace/usings
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Newtonsoft.Json;
using System.Reflection;
using RalvaRio.Util.Queries;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvaRio.Core.Services;
#endregion

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Base for types that are fetched as lists from the backend. T is expected to declare its own
    /// public static Endpoint property.
    /// </summary>
    public class CacheableObject<T>
    {
        static IClientService ClientService
        {
            get => FreshIOC.Container.Resolve<IClientService>();
        }

        public static string Endpoint
        {
            // The base has no endpoint. A list is fetched only when T supplies a non-null
            // Endpoint.
            get => null;
        }

        /// <summary>
        /// Gets the list of objects from the endpoint of the type, building a default query
        /// for the current company when no query is given.
        /// </summary>
        /// <param name="updateTime"></param>
        /// <param name="query"></param>
        /// <param name="take"></param>
        /// <param name="skip"></param>
        /// <param name="requiresCurrent"></param>
        /// <returns></returns>
        public static async Task<List<T>> GetListAsync(int? updateTime = null, BaseQuery query = null, int? take = null, int? skip = null, bool requiresCurrent = false)
        {
            // Without an endpoint this returns null, not an empty list, so callers must handle
            // null.
            if (GetEndpoint() != null)
            {
                // take and skip apply only to the default query. A query that is passed in is used
                // as given.
                if (query == null)
                {
                    query = new BaseQuery()
                    {
                        Endpoint = GetEndpoint(),
                        companyId = ClientService.CurrentUser.CurrentCompanyId,
                        childCompanyId = ClientService.CurrentUser.CurrentChildCompanyId,
                        take = take,
                        skip = skip
                    };
                }

                // The current user's company and child company scope the default query.
                return await DataService.GetListAsync<T>(query.BuildUrl(), true, updateTime, requiresCurrent);

            }

            return null;
        }

        /// <summary>
        /// Static and parameterless, returning T rather than the runtime type of an instance.
        /// </summary>
        public static Type GetType()
        {
            return typeof(T);
        }

        /// <summary>
        /// The name of the endpoint.
        /// </summary>
        /// <returns></returns>
        public static string GetEndpoint()
        {
            // Looks up a static property named Endpoint on T by reflection, passing null as the
            // instance. It yields null when T has no such public property or the property's value
            // is null.
            return GetType().GetRuntimeProperty(nameof(Endpoint))?.GetValue(null)?.ToString();
        }
    }
}
