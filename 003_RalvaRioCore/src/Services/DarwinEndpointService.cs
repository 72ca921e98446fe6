/*
 * Sends HTTP GET requests to Darwin endpoints and wraps each reply in a DefaultResponse. The
 * client service supplies both the base URL and the shared HttpClient. A 200 reply's JSON body is
 * deserialized into the result and marks the response successful. Any other status, or any
 * exception, returns the response without a result and logs the exception. Every call then logs an
 * endpoint event with its elapsed time.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Darwin;
using static RalvaRio.Core.Models.Options;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Util.Helpers.Constants.Logging;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalvaRio.Core.Services
{
    public class DarwinEndpointService : BaseService, IDarwinEndpointService
    {
        /// <summary>
        /// Shared by both request methods for the base URL and HttpClient; Dispose clears this
        /// reference but never disposes the client service itself.
        /// </summary>
        private IClientService clientService;

        public DarwinEndpointService(IClientService clientService, ILoggingService logger) : base(logger)
        {
            this.clientService = clientService;
        }

        /// <summary>
        /// Clears the client reference only on the first explicit disposal, then always defers to
        /// the base class. A later call then fails while building its URL inside the try block and
        /// returns an unsuccessful response.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    clientService = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The function executes the http get request and returns the response.
        /// </summary>
        /// <typeparam name="T">Response Type</typeparam>
        /// <param name="opportunityId">The id of the opportunity whose dashboard url is fetched.</param>
        /// <returns>DefaultResponse with Darwin Dashboard url.</returns>
        public async Task<TResponse> GetDashboard<TResponse>(int opportunityId) where TResponse : class
        {
            // Builds a fixed Darwin/ViewUrl path on the base URL, so opportunityId 42 gives
            // "{base}Darwin/ViewUrl?opportunityId=42".
            var stopWatch = Stopwatch.StartNew();
            // Declared outside the try so the event logged after the catch can use them; they stay
            // null if building the URL throws.
            string controller = null;
            string queryString = null;

            // Success is set true only on a 200 reply, so a failure returns this object with no
            // Result.
            var darwinResponse = new DefaultResponse<QuoteViewUrl>();

            try
            {
                var url = $"{clientService.DefaultBaseUrl}Darwin/ViewUrl?opportunityId={opportunityId}";

                controller = UriUtils.GetController(url);
                queryString = UriUtils.GetQueryString(url);

                var request = new HttpRequestMessage(HttpMethod.Get, url);

                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var sentencoding = new UTF8Encoding();

                LogRequest(request.Method.ToString().ToUpper(), url, $"ViewUrl?opportunityId={opportunityId}");

                var response = await clientService.httpClient.SendAsync(request);
                // The body is read synchronously here for logging and read again below for
                // deserialization.
                LogResponse(request.Method.ToString().ToUpper(), url, response.Content.ReadAsStringAsync().Result, stopWatch.ElapsedMilliseconds, response.StatusCode);

                // Only 200 counts as success; for example, 204 or 404 leaves the response
                // unsuccessful without raising anything.
                if (response?.StatusCode == HttpStatusCode.OK)
                {
                    var viewUrl = JsonConvert.DeserializeObject<QuoteViewUrl>(response.Content.ReadAsStringAsync().Result);
                    darwinResponse.Result = viewUrl;
                    darwinResponse.Success = true;
                }
            }
            catch (Exception e)
            {
                // Network and deserialization errors are logged and swallowed rather than
                // rethrown, so callers must check Success.
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GetDashboard)), ExceptionMessages.DarwinDataServiceException));
            }
            stopWatch.Stop();
            // Runs on every path, after the stopwatch stops, so the logged elapsed time covers the
            // whole call including failures.
            Logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.Get, queryString, EndpointEventLoggingInfo.EventTypes.FailedResponse)
            {
                ElapsedTime = stopWatch?.Elapsed
            });

            // The "as" cast yields null unless TResponse is DefaultResponse<QuoteViewUrl> or a
            // type it converts to by reference.
            return darwinResponse as TResponse;
        }

        public async Task<DefaultResponse<TResult>> GetAsync<TResult>(IQuery query) where TResult : class
        {
            // Generic form of GetDashboard: the caller's query supplies the path and TResult
            // decides how the JSON body is deserialized.
            var stopWatch = Stopwatch.StartNew();
            string controller = null;
            string queryString = null;

            var darwinResponse = new DefaultResponse<TResult>();

            try
            {
                // The base URL and BuildUrl() are joined with no separator, so BuildUrl must
                // return a relative path whose form matches how DefaultBaseUrl ends.
                var url = clientService.DefaultBaseUrl + query.BuildUrl();

                controller = UriUtils.GetController(url);
                queryString = UriUtils.GetQueryString(url);

                var request = new HttpRequestMessage(HttpMethod.Get, url);

                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var sentencoding = new UTF8Encoding();

                LogRequest(request.Method.ToString().ToUpper(), url, query.BuildUrl());

                var response = await clientService.httpClient.SendAsync(request);

                // The body is read once and reused for both logging and deserialization.
                var responseContent = response.Content.ReadAsStringAsync().Result;
                LogResponse(request.Method.ToString().ToUpper(), url, responseContent, stopWatch.ElapsedMilliseconds, response.StatusCode);

                // As in GetDashboard, only a 200 reply sets Result and Success.
                if (response?.StatusCode == HttpStatusCode.OK)
                {
                    var result = JsonConvert.DeserializeObject<TResult>(responseContent);
                    darwinResponse.Result = result;
                    darwinResponse.Success = true;
                }
            }
            catch (Exception e)
            {
                // Failures are logged under this method's name and the unsuccessful response is
                // still returned.
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GetAsync)), ExceptionMessages.DarwinDataServiceException));
            }
            stopWatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(controller, HttpVerbs.Get, queryString, EndpointEventLoggingInfo.EventTypes.FailedResponse)
            {
                ElapsedTime = stopWatch?.Elapsed
            });

            // Always a DefaultResponse instance, never null, even when the request threw.
            return darwinResponse;
        }

        private void LogRequest(string httpType, string address, string request)
        {
        }

        private void LogResponse(string httpType, string address, string response, long ellapseMS, HttpStatusCode responseCode)
        {
        }

        private static string GetFormattedJson(string json)
        {
            try
            {
                if (!string.IsNullOrEmpty(json))
                {
                    if ((json.StartsWith("{") && json.EndsWith("}")) || (json.StartsWith("[") && json.EndsWith("]")))
                    {
                        var obj = JToken.Parse(json);
                        if (obj is JArray)
                        {
                            var objArray = JArray.Parse(json);
                            return objArray.ToString();
                        }
                        else if (obj != null)
                        {
                            var objObject = JToken.Parse(json);
                            return objObject.ToString();
                        }
                    }
                }
                return json;
            }
            catch (JsonReaderException)
            {
                return json;
            }
        }
    }
}
