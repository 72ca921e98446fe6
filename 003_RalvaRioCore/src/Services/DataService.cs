/*
 * Central HTTP and cache gateway. Reads come from the Akavache local-machine cache when allowed
 * and are refreshed in the background. Writes go straight to the server through the client
 * service's shared HttpClient. GetListAsync and GetObjectAsync either return cached data at once
 * and start a refresh loop, or fetch from the network, cache the result on a background task and
 * optionally start polling. Every network call ends in HandleResult, which deserializes 200
 * responses and sends other statuses through reauthorization or an error message. Background loops
 * are tracked by Guids in backgroundUpdates, and refreshed data reaches listeners through
 * MessagingCenter messages, not return values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Akavache;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.ServiceHelper;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using ExceptionMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;

namespace RalvaRio.Core.Services
{
	/// <summary>
	/// Static service with no instance state: every member shares the fields below, so a loop, a
	/// login task or a posted entity started by one caller is visible to all callers.
	/// </summary>
	public static class DataService
	{
		#region "Fields"

		/// <summary>
		/// Resolved once, when the class is first touched, so the IoC registrations must exist
		/// before any DataService member is used.
		/// </summary>
		private static IClientService ClientService = FreshMvvm.FreshIOC.Container.Resolve<IClientService>();
		private static INavigationService NavigationService = FreshMvvm.FreshIOC.Container.Resolve<INavigationService>();
		private static ILoggingService logger = FreshMvvm.FreshIOC.Container.Resolve<ILoggingService>();
        /// <summary>
        /// Ids of the background refresh loops that are still allowed to run. Each loop checks for
        /// its own id before every pass, so removing an id ends that loop after its current pass
        /// instead of interrupting it.
        /// </summary>
        private static List<Guid> backgroundUpdates = new List<Guid>();
        // The polling loop that runs for each endpoint, so a repeated request replaces it.
        private static Dictionary<string, Guid> pollingUpdates = new Dictionary<string, Guid>();
		/// <summary>
		/// Last entity sent by PostToNetworkAsync or PutToNetworkAsync. It is never cleared, and
		/// HandleResult reads it for any later call whose result type matches.
		/// </summary>
		private static object originalEntity;
        /// <summary>
        /// Login request that is still running, shared so that overlapping login calls await one
        /// request instead of sending several.
        /// </summary>
        private static Task<HttpResponseMessage> loginTask;

		#endregion

		#region Public Services

        /// <summary>
        /// requiresCurrent defaults to true here, so the cache is skipped. updateTime is null, so
        /// no polling starts, and tryAgain is false, so a 401 is not retried. An endpoint
        /// containing "Auth" is routed through LoginToNetwork.
        /// </summary>
        public static async Task<T> Login<T>(string endpoint, bool requiresCurrent = true)
        {
            return await GetObjectAsync<T>(endpoint, requiresCurrent, null, false);
        }

        /// <summary>
        /// Returns null, not an empty list, when neither the cache nor the server has items or when
        /// anything throws. With sinceLastUpdate set, the request carries the stored last edit date
        /// as a query parameter.
        /// </summary>
        public static async Task<List<T>> GetListAsync<T>(string endpoint, bool sinceLastUpdate = false, int? updateTime = null, bool requiresCurrent = false)
		{
            try
            {
                var lastUpdate = await GetEndpointWithLastUpdatetime<T>(sinceLastUpdate, endpoint);
                // Cache-first path: a non-empty cached list is returned immediately, and a refresh
                // runs in the background and announces newer data with a CacheUpdate message.
                if (requiresCurrent == false)
                {
                    var cachedValue = await GetCachedList<T>();
                    if (!ObjectIsNull(cachedValue) && !ListIsEmpty(cachedValue))
                    {
                        StartListUpdateThread<T>(endpoint, lastUpdate, updateTime);

                        return cachedValue;
                    }
                }
                // lastUpdate is only the query suffix, for example "?lastEditDate=…", so it is
                // appended to the endpoint here.
                var remoteCopy = await GetFromNetworkAsync<List<T>>(endpoint + lastUpdate);
                if (!ObjectIsNull(remoteCopy) && !ListIsEmpty(remoteCopy))
                {
                    // The fresh list is cached before returning. StartInitialListInsertThread then
                    // caches it again on a background task and sends the InitialCache message.
                    await CacheList(remoteCopy);

                    StartInitialListInsertThread<T>(remoteCopy, endpoint, lastUpdate, updateTime);

                    return remoteCopy;
                }
            }
			catch (Exception ex)
			{
				logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(GetListAsync)), ExceptionMessages.NetworkException));
			}

			return default;
		}

        /// <summary>
        /// Runs the refresh loop for a list on the thread pool and returns at once. With updateTime
        /// null the loop makes exactly one pass. Otherwise it repeats every updateTime milliseconds
        /// until its id is removed, either by a newer request for the same endpoint or by a failed
        /// pass.
        /// </summary>
        private static void StartListUpdateThread<T>(string endpoint, string lastUpdate, int? updateTime, bool tryAgain = true)
        {
            var threadId = Guid.NewGuid();
            backgroundUpdates.Add(threadId);
            // Must run after the id is added, so that a poller replaced here is stopped while this
            // one is already registered.
            StopPreviousPolling(endpoint, threadId, updateTime);

            try
            {
                // The outer catch only sees failures to start the task. Exceptions inside the loop
                // are caught by the inner catch, which ends the loop.
                var updateThread = Task.Run(async () =>
                {
                    try
                    {
                        while (backgroundUpdates.Contains(threadId))
                        {
                            // lastUpdate is never null for the callers shown, because
                            // GetEndpointWithLastUpdatetime returns an empty string rather than
                            // null. So each pass looks up the stored date again and may narrow the
                            // request.
                            lastUpdate = await GetEndpointWithLastUpdatetime<T>(lastUpdate != null, endpoint);
                            var remoteCopy = await GetFromNetworkAsync<List<T>>(endpoint + lastUpdate, tryAgain);
                            if (!ObjectIsNull(remoteCopy) && !ListIsEmpty(remoteCopy))
                            {
                                // Listeners are notified before the cache is replaced. Every
                                // cached object of type T is invalidated, not only those for this
                                // endpoint or company, and the new list is then written.
                                FireUpdateCacheMessage<T>(remoteCopy);
                                await BlobCache.LocalMachine.InvalidateAllObjects<T>();

                                await CacheList(remoteCopy);
                            }

                            if (updateTime != null)
                            {
                                // The delay comes after the fetch, so the first refresh happens
                                // immediately and later ones are spaced by updateTime. For
                                // example, 30000 gives one request roughly every 30 seconds plus
                                // the request time.
                                await Task.Delay(updateTime.Value);
                            }
                            else
                            {
                                backgroundUpdates.Remove(threadId);
                            }

                            remoteCopy = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(StartListUpdateThread)), ExceptionMessages.NetworkException));
                    }
                });
            }
            catch (Exception ex)
            {
                logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(StartListUpdateThread)), ExceptionMessages.NetworkException));
            }
        }

        /// <summary>
        /// Caches the first network result on the thread pool, announces it, and only then starts
        /// polling. So the first poll cannot reach listeners before the initial data.
        /// </summary>
        private static void StartInitialListInsertThread<T>(List<T> items, string endpoint, string lastUpdate, int? updateTime)
        {
            Task.Run(async () =>
            {
                try
                {
                    // CacheList returns null when no key dictionary could be built, and
                    // FireInitialCacheMessage ignores null, so a failed cache write sends no
                    // InitialCache message.
                    FireInitialCacheMessage<T>(await CacheList<T>(items));

                    if (updateTime != null)
                    {
                        StartListUpdateThread<T>(endpoint, lastUpdate, updateTime);
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(StartInitialListInsertThread)), ExceptionMessages.NetworkException));
                }
            });
        }

		/// <summary>
		/// Object counterpart of GetListAsync. The cache key is the endpoint string itself, not a
		/// company-prefixed id. lastUpdate stays empty, so the object request is never narrowed by
		/// an edit date.
		/// </summary>
		public static async Task<T> GetObjectAsync<T>(string endpoint, bool requiresCurrent = false, int? updateTime = null, bool tryAgain = true)
		{
            try
            {
                var lastUpdate = "";

                if (requiresCurrent == false)
                {
                    var cachedValue = await GetCachedObject<T>(endpoint);
                    // ObjectIsNull compares with default(T), so for a value type a cached 0 or
                    // false counts as missing and falls through to the network.
                    if (!ObjectIsNull(cachedValue))
                    {
                        StartObjectUpdateThread<T>(endpoint, lastUpdate, updateTime, tryAgain);

                        return cachedValue;
                    }
                }
                var remoteCopy = await GetFromNetworkAsync<T>(endpoint + lastUpdate, tryAgain);
                if (!ObjectIsNull(remoteCopy))
                {
                    // The object is cached on a background task, so a call that immediately
                    // follows may still miss the cache and hit the network.
                    StartInitialObjectInsertThread<T>(remoteCopy, endpoint, lastUpdate, updateTime);

                    return remoteCopy;
                }
            }
			catch (Exception ex)
			{
				logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(GetObjectAsync)), ExceptionMessages.NetworkException));
			}

			return default;
		}

		/// <summary>
		/// Posts and expects the same type back. The overload below lets the response type differ
		/// from the body type.
		/// </summary>
		public static async Task<T> PostAsync<T>(string endpoint, T entity)
		{
			return await PostToNetworkAsync<T, T>(endpoint, entity);
		}

		public static async Task<TResult> PostAsync<TResult, TEntity>(string endpoint, TEntity entity)
		{
			return await PostToNetworkAsync<TResult, TEntity>(endpoint, entity);
		}

		public static async Task<T> PutAsync<T>(string endpoint, T entity)
		{
			return await PutToNetworkAsync(endpoint, entity);
		}

		public static async Task<T> DeleteAsync<T>(string endpoint)
		{
			return await DeleteFromNetworkAsync<T>(endpoint);
		}

		/// <summary>
		/// Issues a GET relative to the client's base address and returns default(T) on any
		/// exception or non-success status. When tryAgain is true, a 401 that reauthorizes
		/// successfully is retried once with tryAgain false, so retries never chain.
		/// </summary>
		private static async Task<T> GetFromNetworkAsync<T>(string endpoint, bool tryAgain = true)
		{
            Stopwatch stopwatch = Stopwatch.StartNew();
            string controller = null;
            string queryString = null;

			var retVal = default(T);

            try
            {
                var requestUri = ClientService.httpClient.BaseAddress?.ToString() + endpoint; 
                controller = UriUtils.GetController(requestUri);
                queryString = UriUtils.GetQueryString(requestUri);

                LogRequest("GET", requestUri, endpoint);

                HttpResponseMessage result = null;
                // Case-sensitive substring test: any endpoint containing "Auth" goes through the
                // shared login task instead of a plain GET.
                if (endpoint.Contains("Auth"))
                {
                    result = await LoginToNetwork<T>(endpoint);
                }
                else
                {
                    result = await ClientService.httpClient.GetAsync(endpoint);
                }

                Func<Task<T>> retryFunction = null;
                if (tryAgain)
                {
                    retryFunction = () => GetFromNetworkAsync<T>(endpoint, false);
                }
                // The elapsed time so far is passed along, while the event logged below records
                // the total after HandleResult, including any retry.
                retVal = await HandleResult<T>(result, controller, HttpVerbs.Get, endpoint, stopwatch.ElapsedMilliseconds, retryFunction);
            }
			catch (Exception ex)
			{
				logger.LogException(new EndpointExceptionLoggingInfo(ex, controller, HttpVerbs.Get, endpoint, ExceptionMessages.NetworkException));
			}

            stopwatch.Stop();

            logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.Get, queryString, EndpointEventLoggingInfo.EventTypes.OutgoingRequest) { ElapsedTime = stopwatch?.Elapsed });
			

			return retVal;
		}

        /// <summary>
        /// Joins an ongoing login if one is running, otherwise starts a new one. Callers that
        /// arrive while it runs receive that same response even if their endpoint differs.
        /// Exceptions are logged and give a null response, which makes HandleResult fail and log in
        /// turn.
        /// </summary>
        private static async Task<HttpResponseMessage> LoginToNetwork<T>(string endpoint)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            string controller = null;
            string queryString = null;

            HttpResponseMessage retVal = null;

            try
            {
                var requestUri = ClientService.httpClient.BaseAddress?.ToString() + endpoint;
                controller = UriUtils.GetController(requestUri);
                queryString = UriUtils.GetQueryString(requestUri);

                if (loginTask == null || loginTask.IsCompleted)
                {
                    loginTask = ClientService.httpClient.GetAsync(endpoint);
                }
                retVal = await loginTask;
            }
            catch (Exception ex)
            {
                logger.LogException(new EndpointExceptionLoggingInfo(ex, controller, HttpVerbs.Get, endpoint, ExceptionMessages.NetworkException));
            }

            stopwatch.Stop();

            logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.Get, queryString, EndpointEventLoggingInfo.EventTypes.OutgoingRequest) { ElapsedTime = stopwatch?.Elapsed });


            return retVal;
        }

		private static async Task<TResult> PostToNetworkAsync<TResult, TEntity>(string endpoint, TEntity entity)
		{
            Stopwatch stopwatch = Stopwatch.StartNew();
            string controller = null;
            string queryString = null;

			var retVal = default(TResult);

            try
            {
                var requestUri = ClientService.httpClient.BaseAddress?.ToString() + endpoint;
                controller = UriUtils.GetController(requestUri);
                queryString = UriUtils.GetQueryString(requestUri);

				// Recorded before sending, so HandleResult can fall back to the sent entity when
				// reading or parsing the response throws.
				originalEntity = entity;

                // Body is the Json.NET serialization of the entity, UTF-8 encoded, sent with the
                // content type "text/json".
                var json = new StringContent(JsonConvert.SerializeObject(entity), Encoding.UTF8, "text/json");
                var result = await ClientService.httpClient.PostAsync(endpoint, json);
				// No retry function is passed, so a 401 on a write triggers reauthorization but
				// never resends the body.
				retVal = await HandleResult<TResult>(result, controller, HttpVerbs.Post, endpoint, 0, null);
            }
            catch (Exception ex)
            {
                logger.LogException(new EndpointExceptionLoggingInfo(ex, controller, HttpVerbs.Post, endpoint, ExceptionMessages.NetworkException));
            }

            stopwatch.Stop();

            logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.Post, queryString, EndpointEventLoggingInfo.EventTypes.OutgoingRequest) { ElapsedTime = stopwatch?.Elapsed });
			
			return retVal;
		}

        private static async Task<T> PutToNetworkAsync<T>(string endpoint, T entity)
		{
            Stopwatch stopwatch = Stopwatch.StartNew();
            string controller = null;
            string queryString = null;

			var retVal = default(T);

            try
            {
                var requestUri = ClientService.httpClient.BaseAddress?.ToString() + endpoint;
                controller = UriUtils.GetController(requestUri);
                queryString = UriUtils.GetQueryString(requestUri);

				// Same fallback mechanism as in PostToNetworkAsync, shared through the static
				// originalEntity.
				originalEntity = entity;

                var json = new StringContent(JsonConvert.SerializeObject(entity), Encoding.UTF8, "text/json");
                var result = await ClientService.httpClient.PutAsync(endpoint, json);
				retVal = await HandleResult<T>(result, controller, HttpVerbs.Put, endpoint, 0, null);
            }
            catch (Exception ex)
            {
                logger.LogException(new EndpointExceptionLoggingInfo(ex, controller, HttpVerbs.Put, endpoint, ExceptionMessages.NetworkException));
            }

            stopwatch.Stop();

            logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.Put, queryString, EndpointEventLoggingInfo.EventTypes.OutgoingRequest) { ElapsedTime = stopwatch?.Elapsed });
			
			return retVal;
		}

		private static async Task<T> DeleteFromNetworkAsync<T>(string endpoint)
		{
            Stopwatch stopwatch = Stopwatch.StartNew();

            string controller = null;
            string queryString = null;

            var retVal = default(T);

            try
            {
                var requestUri = ClientService.httpClient.BaseAddress?.ToString() + endpoint;
                controller = UriUtils.GetController(requestUri);
                queryString = UriUtils.GetQueryString(requestUri);

                // Delete sends no body and never sets originalEntity, but a value left by an
                // earlier post or put can still be used by HandleResult when its type matches T.
                var result = await ClientService.httpClient.DeleteAsync(endpoint);
                retVal = await HandleResult<T>(result, controller, HttpVerbs.Delete, endpoint, 0, null);
            }
            catch (Exception ex)
            {
                logger.LogException(new EndpointExceptionLoggingInfo(ex, controller, HttpVerbs.Delete, endpoint, ExceptionMessages.NetworkException));
            }

            stopwatch.Stop();

            logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.Delete, queryString, EndpointEventLoggingInfo.EventTypes.OutgoingRequest) { ElapsedTime = stopwatch?.Elapsed });
			
			return retVal;
		}

		/// <summary>
		/// Converts a response into T. Only status 200 is treated as success: any other code,
		/// including 201 or 204, goes to HandleFailedResult. On an exception the preset value is
		/// returned. That is the last posted or put entity when its runtime type equals T exactly,
		/// otherwise default(T).
		/// </summary>
		private static async Task<T> HandleResult<T>(HttpResponseMessage result, string controller, HttpVerbs httpVerb, string endpoint, long ellapsedTime, Func<Task<T>> retryFunction)
		{
			var retVal = default(T);

			try
			{
				if (originalEntity?.GetType() == typeof(T))
				{
					retVal = (T)originalEntity;
				}
                // Blocks on the body read with .Result inside an async method. A null result
                // throws here and is logged by the catch below.
                var response = result.Content.ReadAsStringAsync().Result;
                LogResponse("GET", ClientService.httpClient.BaseAddress?.ToString() + endpoint, response, ellapsedTime, result.StatusCode);
                if (result.StatusCode == HttpStatusCode.OK)
				{
					retVal = JsonConvert.DeserializeObject<T>(response);
				}
				else
				{
					// Overwrites the preset entity, so a non-200 response yields default(T) unless
					// a 401 retry succeeds.
					retVal = await HandleFailedResult(result, controller, httpVerb, endpoint, retryFunction);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(new EndpointExceptionLoggingInfo(ex, controller, httpVerb, endpoint, ExceptionMessages.NetworkException));
			}

			return retVal;
		}

		/// <summary>
		/// The queryString parameter receives the endpoint from HandleResult. Only 401 leads to
		/// reauthorization. Every other failure sends an EndpointError message with the response as
		/// sender and returns default(T).
		/// </summary>
		private static async Task<T> HandleFailedResult<T>(HttpResponseMessage result, string controller, HttpVerbs httpVerb, string queryString, Func<Task<T>> retryFunction)
		{
			logger.LogEvent(new EndpointEventLoggingInfo(controller, httpVerb, queryString, EndpointEventLoggingInfo.EventTypes.UnSuccessfullResponse, result?.StatusCode));

			if (result.StatusCode == HttpStatusCode.Unauthorized)
			{
				return await ReauthorizeUserAsync(result, retryFunction);
			}
			else
			{
				ThrowFailureMessage(result);
			}

			return default;
		}

		/// <summary>
		/// Retries only when reauthorization returns an authorized user and a retry function
		/// exists. Otherwise pending requests on the shared client are cancelled and an
		/// Unauthorized message is sent, which also affects unrelated in-flight calls.
		/// </summary>
		private static async Task<T> ReauthorizeUserAsync<T>(HttpResponseMessage result, Func<Task<T>> retryFunction)
		{
			var user = await ClientService.ReauthorizeUserAsync();
			if (user != null && user.IsAuthorized && retryFunction != null)
			{
				return await retryFunction();
			}
			else
			{
                ClientService.httpClient.CancelPendingRequests();
                ThrowNotLoggedInMessage(result);
			}

			return default;
		}

		#endregion

		#region Acacia

		/// <summary>
		/// Returns the cached items of type T that are stored under the current company prefix, or
		/// null if any cache call throws. Each object is mapped to its prefixed key, and only keys
		/// actually present are read. With company 12 and child 3, an item with id 45 is read from
		/// key "12345".
		/// </summary>
		private static async Task<List<T>> GetCachedList<T>()
		{
			try
			{
                // This reads the cached objects of type T stored under the current company key.
                var companyKey = GetCompanyKey();
                var allKeys = (await BlobCache.LocalMachine.GetAllKeys()).ToList();
                var keys = (await BlobCache.LocalMachine.GetAllObjects<T>()).Select(x => companyKey + GetCacheKey(x)).Distinct().Where(x => allKeys.Contains(x)).ToList();
                var item = await Task<IEnumerable<T>>.FromResult((await BlobCache.LocalMachine.GetObjects<T>(keys)).Values);

                return item?.ToList();
			}
			catch { return null; }
		}

		private static async Task<T> GetCachedObject<T>(string cacheKey)
		{
			try
			{
                var item = await Task<T>.FromResult(await BlobCache.LocalMachine.GetObject<T>(cacheKey));

                return item;
			}
			catch { return default; }
		}

		/// <summary>
		/// Writes every item under its company-prefixed key and returns the same list. It returns
		/// null without writing when the input is null or key building fails.
		/// </summary>
		private static async Task<List<T>> CacheList<T>(List<T> objectToSave)
		{
			var dictionary = CreateCacheKeyDictionary(objectToSave);
			if (dictionary != null)
			{
                await Task<Unit>.FromResult(await BlobCache.LocalMachine.InsertAllObjects(dictionary));

				return objectToSave;
			}

			return null;
		}

		/// <summary>
		/// Items sharing a cache key are reduced to the first one, so two items with id 7 store
		/// only the earlier. If reading a key throws, for example because the key property is null,
		/// the catch leaves the dictionary null.
		/// </summary>
		private static Dictionary<string, T> CreateCacheKeyDictionary<T>(List<T> objectsToSave)
		{
			if (objectsToSave != null)
			{
				var companyKey = GetCompanyKey();
				Dictionary<string, T> dictionary = null;
				try
				{
					dictionary = objectsToSave.GroupBy(x => GetCacheKey(x)).Select(x => x.FirstOrDefault()).ToDictionary(x => companyKey + GetCacheKey(x), x => x);
				}
				catch (Exception)
				{
				}

				return dictionary;
			}

			return null;
		}

		private static Dictionary<string, object> CreateCacheKeyDictionaryFromItem<T>(T objectToSave)
		{
			var companyKey = GetCompanyKey();
			return new Dictionary<string, object>() { { companyKey + GetCacheKey(objectToSave), objectToSave } };
		}

		/// <summary>
		/// Plain concatenation of the two ids with no separator. Company 12 with child 3 gives
		/// "123".
		/// </summary>
		private static string GetCompanyKey()
		{
			var currentCompany = ClientService.CurrentUser.CurrentCompanyId;
			var currentChildCompany = ClientService.CurrentUser.CurrentChildCompanyId;
			return $"{currentCompany}{currentChildCompany}";
		}

		/// <summary>
		/// Key property lookup order: a property marked with CacheKeyAttribute, then a property
		/// named exactly "id", then exactly "ID". GetRuntimeProperty matches case-sensitively, so a
		/// property named "Id" is not found and the method returns null.
		/// </summary>
		private static string GetCacheKeyField(Type type)
		{
            var key = type.GetRuntimeProperties().Where(x => x.GetCustomAttributes(typeof(RalvaRio.Util.Models.CacheKeyAttribute), false).Any()).FirstOrDefault();
			
            if (key != null)
			{
				return key.Name;
			}

            key = type.GetRuntimeProperty("id");
			if (key != null)
			{
				return key.Name;
			}

			key = type.GetRuntimeProperty("ID");
			if (key != null)
			{
				return key.Name;
			}

			return null;
		}

		/// <summary>
		/// Picks the property marked with LastUpdateFieldAttribute, or else one named LastEditDate.
		/// Returns null when neither exists.
		/// </summary>
		private static string GetCacheLastUpdateField(Type type)
		{
            var key = type.GetRuntimeProperties().Where(x => x.GetCustomAttributes(typeof(RalvaRio.Util.Models.LastUpdateFieldAttribute), false).Any()).FirstOrDefault();
		
            if (key != null)
			{
				return key.Name;
			}

			key = type.GetRuntimeProperty("LastEditDate");
			if (key != null)
			{
				return key.Name;
			}

            return null;
		}

		/// <summary>
		/// Returns null for a null item or a type without a key property. Callers that concatenate
		/// it then get the bare company prefix as the key.
		/// </summary>
		private static string GetCacheKey(object item)
        {
            if (item != null)
            {
                var cacheKeyField = GetCacheKeyField(item.GetType());
                if (cacheKeyField != null)
                {
                    return item.GetType().GetRuntimeProperty(cacheKeyField).GetValue(item).ToString();
                }
            }

			return null;
		}

        /// <summary>
        /// Only acts when T is List&lt;&gt;. It takes the largest value of the item type's
        /// last-update property, keeps it only if it is a DateTime, adds one second and stores it
        /// under the name of T. For example, a newest date of 10:00:00 is stored as 10:00:01.
        /// </summary>
        private static async Task StoreLastUpdateTime<T>(T objectsToSave)
        {
            LastEditDate lastEditDate = null;

            if (CheckGenericIsList<T>())
            {
                var list = ((IList)objectsToSave).Cast<object>();

                var cacheKeyField = GetCacheLastUpdateField(GetListItemType<T>());
                if (cacheKeyField != null)
                {
                    lastEditDate = new LastEditDate() { Value = list.OrderByDescending(x => x.GetType().GetRuntimeProperty(cacheKeyField).GetValue(x)).Select(x =>  x.GetType().GetRuntimeProperty(cacheKeyField).GetValue(x)).FirstOrDefault() as DateTime? } ;
                }
            }

            if (lastEditDate != null && lastEditDate.Value != null)
            {
                lastEditDate.Value = lastEditDate.Value.Value.AddSeconds(1);
                await Task.FromResult(await BlobCache.LocalMachine.InsertObject(typeof(T).Name, lastEditDate));
            }
        }

		/// <summary>
		/// GetGenericTypeDefinition throws for non-generic types, and the catch turns that into
		/// false. Only List&lt;&gt; itself matches, not arrays or other IList types.
		/// </summary>
		private static bool CheckGenericIsList<T>()
		{
			try
			{
				if (typeof(T).GetGenericTypeDefinition() == typeof(List<>))
				{
					return true;
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Uses default equality, so besides null it treats 0, false and other default value-type
		/// values as absent.
		/// </summary>
		private static bool ObjectIsNull<T>(T item)
		{
			return EqualityComparer<T>.Default.Equals(item, default(T));
		}

		/// <summary>
		/// Non-list types are never considered empty. Callers check ObjectIsNull first, because the
		/// cast below would give null and Count would throw.
		/// </summary>
		private static bool ListIsEmpty<T>(T list)
		{
			if (CheckGenericIsList<T>())
			{
				var myList = (IList)list;
				if (myList.Count > 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Element type of a single-argument generic such as List&lt;X&gt;, or null for a
		/// non-generic type.
		/// </summary>
		private static Type GetListItemType<T>()
		{
			return typeof(T).GenericTypeArguments.SingleOrDefault();
		}

        /// <summary>
        /// Returns only the query suffix, never the full endpoint. It uses "&amp;" when the
        /// endpoint already has a query string and "?" otherwise, with the date in default DateTime
        /// formatting. Any exception, such as a missing stored date, gives an empty string.
        /// </summary>
        private static async Task<string> GetEndpointWithLastUpdatetime<T>(bool checkLastUpdate, string endpoint)
        {
            try
            {
                if (checkLastUpdate != false)
                {
                    // Keyed by the name of T, so list and object reads of the same model share one
                    // stored date.
                    var key = typeof(T).Name;
                    var lastEditDate = await Task<LastEditDate>.FromResult(await BlobCache.LocalMachine.GetObject<LastEditDate>(key));

                    if (lastEditDate != null && lastEditDate.Value != null)
                    {
                        if (endpoint.Contains("?"))
                            return $"&lastEditDate={lastEditDate.Value}";

                        return $"?lastEditDate={lastEditDate.Value}";
                    }
                }
            }
            catch { }

            return "";
        }

        private static void StopPreviousPolling(string endpoint, Guid threadId, int? updateTime)
        {
            // One-shot refreshes are not registered, so they never stop a poller and are never
            // stopped by one.
            if (updateTime == null)
                return;

            lock (pollingUpdates)
            {
                // A repeated request for an endpoint that is polled already stops the earlier
                // loop after its current pass, so one loop polls each endpoint.
                if (pollingUpdates.TryGetValue(endpoint, out var previousId))
                    backgroundUpdates.Remove(previousId);
                pollingUpdates[endpoint] = threadId;
            }
        }

        /// <summary>
        /// Same loop as StartListUpdateThread, but the object is written under the endpoint key
        /// without invalidating anything, overwriting the previous copy.
        /// </summary>
        private static void StartObjectUpdateThread<T>(string endpoint, string lastUpdate, int? updateTime, bool tryAgain = true)
        {
            var threadId = Guid.NewGuid();
            backgroundUpdates.Add(threadId);
            StopPreviousPolling(endpoint, threadId, updateTime);
            try
            {
                var updateThread = Task.Run(async () =>
                {
                    try
                    {
                        while (backgroundUpdates.Contains(threadId))
                        {
                            lastUpdate = await GetEndpointWithLastUpdatetime<T>(lastUpdate != null, endpoint);
                            var remoteCopy = await GetFromNetworkAsync<T>(endpoint + lastUpdate, tryAgain);
                            if (!ObjectIsNull(remoteCopy))
                            {
                                FireUpdateCacheMessage<T>(remoteCopy);
                                await BlobCache.LocalMachine.InsertObject(endpoint, remoteCopy);
                            }

                            if (updateTime != null)
                            {
                                await Task.Delay(updateTime.Value);
                            }
                            else
                            {
                                backgroundUpdates.Remove(threadId);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(StartObjectUpdateThread)), ExceptionMessages.NetworkException));
                    }
                });
            }
            catch (Exception ex)
            {
                logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(StartObjectUpdateThread)), ExceptionMessages.NetworkException));
            }
        }

        /// <summary>
        /// Writes before notifying, so listeners reacting to InitialCache already find the object
        /// in the cache. Polling always allows one 401 retry here, whatever the caller passed.
        /// </summary>
        private static void StartInitialObjectInsertThread<T>(T item, string endpoint, string lastUpdate, int? updateTime)
        {
            Task.Run(async () =>
            {
                try
                {
                    await BlobCache.LocalMachine.InsertObject(endpoint, item);
                    FireInitialCacheMessage<T>(item);

                    if (updateTime != null)
                    {
                        StartObjectUpdateThread<T>(endpoint, lastUpdate, updateTime, true);
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(new ExceptionLoggingInfo(ex, logger.CallerFullName(typeof(DataService), nameof(StartInitialObjectInsertThread)), ExceptionMessages.NetworkException));
                }
            });
        }

		#endregion

		#region MessagingCenter

		/// <summary>
		/// The sender is typed HttpResponseMessage, so subscribers must subscribe with that sender
		/// type to receive Unauthorized or EndpointError.
		/// </summary>
		private static void ThrowNotLoggedInMessage(HttpResponseMessage result)
		{
			MessagingCenter.Send(result, "Unauthorized");
		}

		private static void ThrowFailureMessage(HttpResponseMessage result)
		{
			MessagingCenter.Send(result, "EndpointError");
		}

		/// <summary>
		/// The sender is typed object, whatever T is, so subscribers to CacheUpdate and
		/// InitialCache must subscribe with object as the sender type and cast the payload
		/// themselves.
		/// </summary>
		private static void FireUpdateCacheMessage<T>(object updatedObject)
		{
			MessagingCenter.Send(updatedObject, "CacheUpdate");
		}

		private static void FireInitialCacheMessage<T>(object updatedObject)
		{
			if (updatedObject != null)
			{
				MessagingCenter.Send(updatedObject, "InitialCache");
			}
		}

        private static void LogRequest(string httpType, string address, string request)
        {
        }

		private static void LogResponse(string httpType, string address, string response, long ellapseMS, HttpStatusCode responseCode)
		{
		}

		/// <summary>
		/// Indents text that looks like a JSON object or array. Any other text, or malformed JSON
		/// that raises JsonReaderException, is returned unchanged. For example, "[1,2]" comes back
		/// spread over several lines, while "abc" is returned as is.
		/// </summary>
		private static string GetFormattedJson(string json)
		{
			try
			{
				if (!string.IsNullOrEmpty(json))
				{
					if (json.StartsWith("{") && json.EndsWith("}") || //For object
						json.StartsWith("[") && json.EndsWith("]"))    //For array
					{ 
						var parsedData = JToken.Parse(json); 
						if (parsedData is JArray)
						{ 
							return JArray.Parse(json).ToString(Formatting.Indented);
						} 
						else if (parsedData is JObject)
						{ 
							return JToken.Parse(json).ToString(Formatting.Indented);
						}
					} 
				}
				return json;
			}
			catch (JsonReaderException ex)
			{ 
			}
			return json;
		}
        #endregion
    }
}
