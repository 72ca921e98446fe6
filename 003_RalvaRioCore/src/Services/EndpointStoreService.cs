/*
 * Keeps an in-memory cache of endpoint results, grouped by controller name and keyed by the JSON
 * form of a query object, with each result held as a JSON string. GetAsync looks in this cache
 * first and calls the client endpoint only on a miss. GetAsync, PostAsync and PutAsync each store
 * a successful, non-default result under the given query or key. FlushStore removes one entry, one
 * controller's entries or everything. Every method catches exceptions and logs them through the
 * base service; the generic methods then return default(T).
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Models.Logging;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using Newtonsoft.Json;

namespace RalvaRio.Core.Services
{
	public class EndpointStoreService : BaseService, IEndpointStoreService
	{
		IClientService clientService;
        /// <summary>
        /// The outer key is the controller name and the inner key is the serialized query. The
        /// value is the serialized result, so each read deserializes a fresh object and changes a
        /// caller makes to it do not reach the cached copy.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> localStore;

		public EndpointStoreService (IClientService clientService, ILoggingService logger) : base(logger)
		{
			this.clientService = clientService;
            localStore = new Dictionary<string, Dictionary<string, string>>();
		}

        public async Task<T> GetAsync<T>(string controller, IQuery query)
        {
            try
            {
                // Get local store copy
                var local = GetStoreCopy<T>(controller, query);
                // A cached value equal to default(T) counts as a miss. For example, with T = int a
                // cached 0 still leads to an endpoint call.
                if (!EqualityComparer<T>.Default.Equals(local, default(T)))
                {
                    return local;
                }

                // Get from endpoint
                var response = await clientService.AppEndpoint<T>(controller).GetAsync(query);
                // A null response, a failed request or a default result returns default(T) without
                // caching anything, so the next call goes to the endpoint again.
                if (response == null || response.RequestFailed || EqualityComparer<T>.Default.Equals(response.Result, default(T)))
                {
                    // Return object
                    return default(T);
                }

                // Save copy
                this.SaveCopyToStore(controller, query, response.Result);

                // Return object
                return response.Result;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "GetAsync"), string.Format(ExceptionMessages.GenericExceptionFormat, "retrieve data")));
            }

            // Return default
            return default(T);
        }

        /// <summary>
        /// The result is stored under the caller's key, not under anything taken from the entity. A
        /// later GetAsync with a query that serializes to the same JSON is then answered from the
        /// cache.
        /// </summary>
        public async Task<T> PostAsync<T>(string controller, IQuery key, T entity)
        {
            try
            {
                // Post data
                var response = await clientService.AppEndpoint<T>(controller).PostAsync(entity);
                if (response == null || response.RequestFailed || EqualityComparer<T>.Default.Equals(response.Result, default(T)))
                {
                    // Return object
                    return default(T);
                }

                // Save copy
                this.SaveCopyToStore(controller, key, response.Result);

                // Return object
                return response.Result;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "PostAsync"), string.Format(ExceptionMessages.GenericExceptionFormat, "save data")));
            }

            // Return default
            return default(T);
        }

        public async Task<T> PutAsync<T>(string controller, IQuery key, T entity)
        {
            try
            {
                // Put data
                var response = await clientService.AppEndpoint<T>(controller).PutAsync(entity);
                // Same rule as PostAsync: only a successful, non-default result replaces the
                // cached entry for this key.
                if (response == null || response.RequestFailed || EqualityComparer<T>.Default.Equals(response.Result, default(T)))
                {
                    // Return object
                    return default(T);
                }

                // Save copy
                this.SaveCopyToStore(controller, key, response.Result);

                // Return object
                return response.Result;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "PutAsync"), string.Format(ExceptionMessages.GenericExceptionFormat, "save data")));
            }

            // Return default
            return default(T);
        }

        public T GetStoreCopy<T>(string controller, IQuery query)
        {
            try
            {
                Dictionary<string, string> store = null;
                if (localStore.ContainsKey(controller))
                {
                    store = localStore[controller];
                }

                if (store != null)
                {
                    // Keys match only when the serialized JSON matches exactly, so two query
                    // objects with equal property values hit the same entry. A null query
                    // serializes to "null" and is a valid key.
                    string key = JsonConvert.SerializeObject(query);
                    if (store.ContainsKey(key))
                    {
                        // If the stored JSON cannot be turned into T, the exception is logged
                        // below and default(T) is returned, which GetAsync treats as a miss.
                        return JsonConvert.DeserializeObject<T>(store[key]);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "GetStoreCopy"), string.Format(ExceptionMessages.GenericExceptionFormat, "get data")));
            }

            return default(T);
        }

        public void SaveCopyToStore<T>(string controller, IQuery query, T result)
        {
            try
            {
                Dictionary<string, string> store = null;
                if (localStore.ContainsKey(controller))
                {
                    store = localStore[controller];
                }

                // The controller's bucket is created the first time something is saved for it.
                if (store == null)
                {
                    store = new Dictionary<string, string>();
                    localStore.Add(controller, store);
                }

                string key = JsonConvert.SerializeObject(query);
                // An existing entry is overwritten, so the latest result always wins.
                if (store.ContainsKey(key))
                {
                    store[key] = JsonConvert.SerializeObject(result);
                }
                else
                {
                    store.Add(key, JsonConvert.SerializeObject(result));
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "SaveCopyToStore"), string.Format(ExceptionMessages.GenericExceptionFormat, "save data")));
            }
        }

        /// <summary>
        /// Both arguments remove one entry, a controller alone removes that controller's whole
        /// bucket, and no controller clears everything. A query passed without a controller still
        /// clears everything.
        /// </summary>
        public void FlushStore(string controller = null, IQuery query = null)
        {
            try
            {
                Dictionary<string, string> store = null;
                if (controller != null && localStore.ContainsKey(controller))
                {
                    store = localStore[controller];
                }

                // A named controller with no bucket leaves the cache unchanged. This also stops
                // the single-entry branch from reaching a null store.
                if (store == null && controller != null)
                {
                    return;
                }

                // Remove items
                if (controller != null && query != null)
                {
                    string key = JsonConvert.SerializeObject(query);
                    if (store.ContainsKey(key))
                    {
                        store.Remove(key);
                    }
                }
                else if (controller != null)
                {
                    if (localStore.ContainsKey(controller))
                    {
                        localStore.Remove(controller);
                    }
                }
                else
                {
                    localStore.Clear();
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "FlushStore"), string.Format(ExceptionMessages.GenericExceptionFormat, "clean data")));
            }
        }
    }
}
