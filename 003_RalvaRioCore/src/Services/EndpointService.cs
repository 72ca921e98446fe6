/*
 * Sends HTTP requests for one REST path through an injected HttpClient and turns each reply into a
 * DeleteResponse or DefaultResponse instead of throwing. Every request method takes the same
 * route. It builds a relative URL from the endPoint field plus an id, a query string or nothing,
 * and serializes any body with Json.NET. It then sends the request, reads the reply, and on a
 * success status fills the response object and sets Success. Any other status goes to
 * CheckBadStatusCodes, which logs an ERROR event and, for 401, marks the response failed and
 * broadcasts the raw reply over MessagingCenter. Exceptions, including cancellations, are caught
 * and passed to HandleEndpointError, so callers check flags on the returned object rather than
 * catching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    public class EndpointService<T> : BaseService, IEndpointService<T>
    {
        /// <summary>
        /// Relative path that every URL in the class starts with, e.g. "orders" plus "/" plus "42"
        /// gives "orders/42", resolved by HttpClient against its BaseAddress. It is public and
        /// mutable, so assigning it changes where every later call goes.
        /// </summary>
        public string endPoint;

        /// <summary>
        /// CancelPendingRequests on this instance cancels everything in flight on it, including
        /// requests made by any other holder of the same HttpClient.
        /// </summary>
        private HttpClient httpClient;
        /// <summary>
        /// Read only by HandleEndpointError, to reauthorize the user after a failed request.
        /// </summary>
        private IClientService clientService;

        private const bool DEBUG_OUTPUT_ENABLED = true;
        private const bool COOKIE_DEBUG_OUTPUT_ENABLED = !true;

        /// <summary>
        /// Stores the dependencies as given, without checks. Reauthorization later goes through the
        /// stored ClientService.
        /// </summary>
        public EndpointService(string endPoint, HttpClient httpClient, ClientService clientService, ILoggingService logger) : base(logger)
        {
            this.endPoint = endPoint;
            this.httpClient = httpClient;
            this.clientService = clientService;
        }
       
        /// <summary>
        /// Drops the references only when called with disposing true and not yet disposed. The
        /// HttpClient itself is not disposed, so whoever supplied it still controls its lifetime.
        /// After this, any method that touches httpClient hits a null reference.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if(!IsDisposed)
            {
                if(disposing)
                {
                    httpClient = null;
                    clientService = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Deletes by id using the URL endPoint + "/" + entityId, e.g. "orders/42". Only 200 OK
        /// counts as success, so a 204 No Content reply takes the bad-status path.
        /// </summary>
        public async Task<DeleteResponse> DeleteAsync(string entityId, bool cancelPreviousRequests = false, ICommand retryCommand = null)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var endPointString = string.Empty;
            var deleteResponse = new DeleteResponse();
            try
            {
                endPointString = endPoint + "/" + entityId;
                LogRequest("DELETE", httpClient.BaseAddress?.ToString() + endPoint, endPointString);

                var result = await httpClient.DeleteAsync(endPointString);
                // The whole body is read as a string before the status check, so it can be logged
                // and returned as Response on success.
                var serviceResult = result.Content.ReadAsStringAsync().Result;
                LogResponse("DELETE", httpClient.BaseAddress?.ToString() + endPointString, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    deleteResponse = new DeleteResponse
                    {
                        Response = serviceResult,
                        Success = true
                    };

                    return deleteResponse;
                }

                // This does not throw. For 401 it sets RequestFailed, and in every case control
                // falls through to the END event below.
                CheckBadStatusCodes(result, deleteResponse, endPointString, retryCommand, HttpVerbs.DELETE);
            }
            catch (Exception ex)
            {
                // Network errors, timeouts and cancellations all end up here. The caller gets the
                // same deleteResponse object, with flags set by HandleEndpointError.
                await HandleEndpointError(deleteResponse, ex, endPointString, retryCommand, HttpVerbs.DELETE);
            }
            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.DELETE, endPointString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return deleteResponse;
        }

        public async Task<DeleteResponse> DeleteAsync(IQuery query, bool cancelPreviousRequests = false, ICommand retryCommand = null)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var endPointString = string.Empty;
            var deleteResponse = new DeleteResponse();
            try
            {
                // Cancels every pending request on the shared client, not only earlier deletes.
                // Those requests surface as TaskCanceledException in their own methods.
                if (cancelPreviousRequests)
                {
                    httpClient.CancelPendingRequests();
                }

                // No separator is inserted, so any leading '/' or '?' must come from BuildUrl
                // itself.
                endPointString = endPoint + query.BuildUrl();
                LogRequest("DELETE", httpClient.BaseAddress?.ToString() + endPoint, endPointString);

                var result = await httpClient.DeleteAsync(endPointString);
                var serviceResult = result.Content.ReadAsStringAsync().Result;
                LogResponse("DELETE", httpClient.BaseAddress?.ToString() + endPointString, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    deleteResponse = new DeleteResponse
                    {
                        Response = serviceResult,
                        Success = true
                    };

                    return deleteResponse;
                }

                CheckBadStatusCodes(result, deleteResponse, endPointString, retryCommand, HttpVerbs.DELETE);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(deleteResponse, ex, endPointString, retryCommand, HttpVerbs.DELETE);
            }
            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.DELETE, endPointString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return deleteResponse;
            
        }

        /// <summary>
        /// Sends a JSON body with DELETE. HttpClient.DeleteAsync takes no content, so the request
        /// is built by hand.
        /// </summary>
        public async Task<DeleteResponse> DeleteAsync(T entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var jsonRequest = string.Empty;
            var deleteResponse = new DeleteResponse();
            var defaultResponse = new DefaultResponse<T>();
            try
            {
                if (cancelPreviousRequests)
                {
                    httpClient.CancelPendingRequests();
                }
                jsonRequest = Newtonsoft.Json.JsonConvert.SerializeObject(entity);
                DebugWrite(jsonRequest);
                // The body is UTF-8 with media type "text/json"; every JSON-sending method here
                // uses the same pair.
                StringContent httpRequestContent = new StringContent(jsonRequest, Encoding.UTF8, "text/json");
                
                LogRequest("Delete", httpClient.BaseAddress?.ToString() + endPoint, jsonRequest);

                var httpRequest = new HttpRequestMessage
                {
                    Method = HttpMethod.Delete,
                    RequestUri = new Uri(httpClient.BaseAddress?.ToString() + endPoint),
                    Content = httpRequestContent
                };

                var result = await httpClient.SendAsync(httpRequest);
                var serviceResult = result.Content.ReadAsStringAsync().Result;

                DebugWrite(serviceResult, result);
                LogResponse("Delete", httpClient.BaseAddress?.ToString() + endPoint, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    deleteResponse = new DeleteResponse
                    {
                        Response = serviceResult,
                        Success = true
                    };

                    return deleteResponse;
                }

                CheckBadStatusCodes(result, deleteResponse, httpClient.BaseAddress?.ToString() + endPoint, retryCommand, HttpVerbs.DELETE);
            }
            catch (Exception ex)
            {
                // silent is passed through here, so callers can ask for the failure to be handled
                // quietly.
                await HandleEndpointError(deleteResponse, ex, endPoint, retryCommand, HttpVerbs.DELETE, jsonRequest, silent);
            }
            stopwatch.Stop();

            LogRequest("Delete", httpClient.BaseAddress?.ToString() + endPoint, jsonRequest);
            return deleteResponse;
        }

        /// <summary>
        /// All GET overloads differ only in the URL they pass to GenericGetAsyncCall, which does
        /// the request, shape detection and error handling.
        /// </summary>
        public async Task<DefaultResponse<T>> GetAsync(bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, bool logNulls = false)
        {
            return await GenericGetAsyncCall<T>(endPoint, cancelPreviousRequests, retryCommand, silent, logNulls);
        }

        public async Task<DefaultResponse<T>> GetAsync(IQuery query, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, bool logNulls = false)
        {
            return await GenericGetAsyncCall<T>(endPoint + query.BuildUrl(), cancelPreviousRequests, retryCommand, silent, logNulls);
        }

        /// <summary>
        /// Reuses this endpoint's path but deserializes into TResult, for replies whose type
        /// differs from T.
        /// </summary>
        public async Task<DefaultResponse<TResult>> GetAsync<TResult>(IQuery query, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, bool logNulls = false)
        {
            return await GenericGetAsyncCall<TResult>(endPoint + query.BuildUrl(), cancelPreviousRequests, retryCommand, silent, logNulls);

        }

        /// <summary>
        /// A null entityId concatenates as an empty string, so the URL becomes e.g. "orders/"
        /// rather than failing.
        /// </summary>
        public async Task<DefaultResponse<T>> GetAsync(int? entityId, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool logNulls = false)
        {
            return await GenericGetAsyncCall<T>(endPoint + "/" + entityId, cancelPreviousRequests, retryCommand, logNulls: logNulls);
        }

        public async Task<DefaultResponse<T>> GetAsync(long? entityId, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool logNulls = false)
        {
            return await GenericGetAsyncCall<T>(endPoint + "/" + entityId, cancelPreviousRequests, retryCommand, logNulls: logNulls);
        }

        /// <summary>
        /// Here logNulls comes before silent, the reverse of the query overloads, so positional
        /// arguments must follow this order.
        /// </summary>
        public async Task<DefaultResponse<T>> GetAsync(string entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool logNulls = false, bool silent = false)
        {
            return await GenericGetAsyncCall<T>(endPoint + "/" + entity, cancelPreviousRequests, retryCommand, silent, logNulls);
        }

        /// <summary>
        /// Shared GET worker. It decides from the JSON shape whether the reply fills Results
        /// (array) or Result (anything else), so callers must check both fields.
        /// </summary>
        private async Task<DefaultResponse<TResult>> GenericGetAsyncCall<TResult>(string endPointString, bool cancelPreviousRequests, ICommand retryCommand, bool silent = false, bool logNulls = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            LogRequest("GET", httpClient.BaseAddress?.ToString() + endPoint, endPointString);
            var defaultResponse = new DefaultResponse<TResult>();
            
            try
            {
                var result = await httpClient.GetAsync(endPointString);
                var serviceResult = result.Content.ReadAsStringAsync().Result;
                DebugWrite(serviceResult, result);
                LogResponse("GET", httpClient.BaseAddress?.ToString() + endPointString, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    // An empty or non-JSON 200 body makes JToken.Parse throw JsonReaderException.
                    // The catch block then handles it like a network failure, so Success is never
                    // set to true.
                    var token = JToken.Parse(serviceResult);
                    // Example: "[{...},{...}]" is a JArray, giving Results of length 2 with Result
                    // left at its default.
                    if (token is JArray)
                    {
                        defaultResponse = new DefaultResponse<TResult>
                        {
                            Results = JsonConvert.DeserializeObject<TResult[]>(serviceResult)
                        };
                    }
                    else if (token is JObject)
                    {
                        defaultResponse = new DefaultResponse<TResult>
                        {
                            Result = JsonConvert.DeserializeObject<TResult>(serviceResult)
                        };
                    }
                    else
                    {
                        // Reached for primitives such as 42 or "text" and for the literal null.
                        // For "null", Result becomes default(TResult), so a reference TResult
                        // leaves both fields null.
                        defaultResponse = new DefaultResponse<TResult>
                        {
                            Result = JsonConvert.DeserializeObject<TResult>(serviceResult),
                            Results = null
                        };
                    }

                    defaultResponse.Success = true;
                    // Runs after Success is set and only reports. With logNulls true, a reply
                    // whose Result and Results are both null is recorded as a RESPONSE_ERROR
                    // event.
                    await HandleResponse(defaultResponse, HttpVerbs.GET, endPointString, logNulls);
                    return defaultResponse;
                } 

                CheckBadStatusCodes(result, defaultResponse, endPointString, retryCommand, HttpVerbs.GET, "", silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endPointString, retryCommand, HttpVerbs.GET, "", silent);
            }

            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.GET, endPointString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });

            return defaultResponse;
        }

        /// <summary>
        /// Builds the URL from the query the same way as GET and hands off to the private stream
        /// worker.
        /// </summary>
        public async Task<DefaultResponse<Stream>> GetStreamAsync(IQuery query, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, bool logNulls = false, bool acceptNoContent = false)
        {
            return await GetStreamAsync(endPoint + query.BuildUrl(), cancelPreviousRequests, retryCommand, silent, logNulls, acceptNoContent);
        }

        /// <summary>
        /// Like GenericGetAsyncCall, but it returns the body as a Stream instead of parsing it.
        /// LogResponse receives null because the body is never read into a string.
        /// </summary>
        private async Task<DefaultResponse<Stream>> GetStreamAsync(string endPointString, bool cancelPreviousRequests, ICommand retryCommand, bool silent = false, bool logNulls = false, bool acceptNoContent = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            LogRequest("GET_STREAM", httpClient.BaseAddress?.ToString() + endPoint, endPointString);
            var defaultResponse = new DefaultResponse<Stream>();

            try
            {
                var result = await httpClient.GetAsync(endPointString);
                LogResponse("GET_STREAM", httpClient.BaseAddress?.ToString() + endPointString, null, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    // The HttpResponseMessage is not disposed here, so the returned content stream
                    // stays readable and the caller is left holding it.
                    defaultResponse.Result = result.Content.ReadAsStreamAsync().Result;
                    defaultResponse.Success = true;
                    await HandleResponse(defaultResponse, HttpVerbs.GET, endPointString, logNulls);
                    return defaultResponse;
                }
                else if(result.StatusCode == HttpStatusCode.NoContent && acceptNoContent)
                {
                    // With acceptNoContent, a 204 reply yields an empty stream instead of a null
                    // Result, so callers can read it without a null check. Without the flag, 204
                    // goes to CheckBadStatusCodes.
                    defaultResponse.Result = new MemoryStream();
                    defaultResponse.Success = true;
                    await HandleResponse(defaultResponse, HttpVerbs.GET, endPointString, logNulls);
                    return defaultResponse;
                }
                CheckBadStatusCodes(result, defaultResponse, endPointString, retryCommand, HttpVerbs.GET, "", silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endPointString, retryCommand, HttpVerbs.GET, "", silent);
            }

            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.GET, endPointString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });

            return defaultResponse;
        }

        /// <summary>
        /// Posts any object as the body and deserializes the reply as T.
        /// </summary>
        public async Task<DefaultResponse<T>> PostOAsync(object entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, IQuery query = null)
        {
            return await PostOAsync<T, T>(entity, cancelPreviousRequests, retryCommand, silent, query);
        }

        /// <summary>
        /// Posts a T and expects a T back, passing allowCreated through.
        /// </summary>
        public async Task<DefaultResponse<T>> PostAsync(T entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, IQuery query = null, bool allowCreated = false)
        {
            return await PostAsync<T, T>(entity, cancelPreviousRequests, retryCommand, silent, query, allowCreated);
        }

        /// <summary>
        /// Worker for typed POSTs. TEntity is the body type and TResult is the reply type. A null
        /// query makes queryString null, and endPoint + null is just endPoint.
        /// </summary>
        public async Task<DefaultResponse<TResult>> PostAsync<TResult, TEntity>(TEntity entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, IQuery query = null, bool allowCreated = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var jsonRequest = string.Empty;
            var endpoint = string.Empty;
            var defaultResponse = new DefaultResponse<TResult>();
            var queryString = string.Empty;
            try
            {
                if (cancelPreviousRequests)
                {
                    httpClient.CancelPendingRequests();
                }
                queryString = query?.BuildUrl();
                endpoint = endPoint + queryString;
                jsonRequest = JsonConvert.SerializeObject(entity);
                DebugWrite("PostAsync(): " + jsonRequest);

                LogRequest("POST", httpClient.BaseAddress?.ToString() + endpoint, jsonRequest);

                StringContent httpRequestContent = new StringContent(jsonRequest, Encoding.UTF8, "text/json");

                var result = await httpClient.PostAsync(endpoint, httpRequestContent);
                var serviceResult = result.Content.ReadAsStringAsync().Result;
                LogResponse("POST", httpClient.BaseAddress?.ToString() + endpoint, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);
                DebugWrite(serviceResult, result);

                if (result.StatusCode == HttpStatusCode.OK || (result.StatusCode == HttpStatusCode.Created && allowCreated)) //Some endpoints use created, dont assume OK only is only good response
                {
                    // No array detection as in GET: the body is deserialized straight into
                    // TResult, so an array reply needs an array or list TResult.
                    defaultResponse = new DefaultResponse<TResult>
                    {
                        Result = JsonConvert.DeserializeObject<TResult>(serviceResult)
                    };

                    defaultResponse.Success = true;
                    return defaultResponse;
                }

                CheckBadStatusCodes(result, defaultResponse, queryString, retryCommand, HttpVerbs.POST, string.Empty, silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endpoint, retryCommand, HttpVerbs.POST, jsonRequest, silent);
            }

            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.POST, queryString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return defaultResponse;
        }

        /// <summary>
        /// Same flow as PostAsync&lt;TResult, TEntity&gt;, but the entity is typed as object and
        /// only 200 OK counts, so a 201 Created reply always takes the bad-status path.
        /// </summary>
        public async Task<DefaultResponse<TResult>> PostOAsync<TResult, TEntity>(object entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false, IQuery query = null)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var jsonRequest = string.Empty;
            var endpoint = string.Empty;
            var defaultResponse = new DefaultResponse<TResult>();
            var queryString = string.Empty;
            try
            {
                if (cancelPreviousRequests)
                {
                    httpClient.CancelPendingRequests();
                }
                queryString = query?.BuildUrl();
                endpoint = endPoint + queryString;
                jsonRequest = JsonConvert.SerializeObject(entity);
                DebugWrite("PostAsync(): " + jsonRequest);

                LogRequest("POST", httpClient.BaseAddress?.ToString() + endpoint, jsonRequest);
                StringContent httpRequestContent = new StringContent(jsonRequest, Encoding.UTF8, "text/json");
                var result = await httpClient.PostAsync(endpoint, httpRequestContent);
                var serviceResult = result.Content.ReadAsStringAsync().Result;
                DebugWrite(serviceResult, result);
                LogResponse("POST", httpClient.BaseAddress?.ToString() + endpoint, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    defaultResponse = new DefaultResponse<TResult>
                    {
                        Result = JsonConvert.DeserializeObject<TResult>(serviceResult)
                    };

                    defaultResponse.Success = true;
                    return defaultResponse;
                }

                CheckBadStatusCodes(result, defaultResponse, queryString, retryCommand, HttpVerbs.POST, string.Empty, silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endpoint, retryCommand, HttpVerbs.POST, jsonRequest, silent);
            }

            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.POST, queryString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return defaultResponse;
        }

        /// <summary>
        /// POSTs with no body, only the query string on the URL. The reply body is read only when
        /// the status is 200 OK.
        /// </summary>
        public async Task<DefaultResponse<T>> PostAsync(IQuery query, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var jsonRequest = string.Empty;
            var defaultResponse = new DefaultResponse<T>();
            var queryString = string.Empty;
            try
            {
                if (cancelPreviousRequests)
                {
                    httpClient.CancelPendingRequests();
                }
                queryString = query.BuildUrl();
                // Passing null content sends the POST without a body.
                var result = await httpClient.PostAsync(endPoint + queryString, null);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    var serviceResult = result.Content.ReadAsStringAsync().Result;
                    DebugWrite(serviceResult, result);

                    defaultResponse = new DefaultResponse<T>
                    {
                        Result = JsonConvert.DeserializeObject<T>(serviceResult)
                    };

                    defaultResponse.Success = true;
                    return defaultResponse;
                }

                CheckBadStatusCodes(result, defaultResponse, queryString, retryCommand, HttpVerbs.POST, string.Empty, silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endPoint, retryCommand, HttpVerbs.POST, jsonRequest, silent);
            }

            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.POST, queryString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return defaultResponse;
        }

        /// <summary>
        /// PUTs an arbitrary object to the bare endPoint, with no id or query, so any identity must
        /// be inside the JSON body. The reply is shape-detected as in GET.
        /// </summary>
        public async Task<DefaultResponse<T>> PutOAsync(object entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var jsonRequest = string.Empty;
            var defaultResponse = new DefaultResponse<T>();
            try
            {
                if (cancelPreviousRequests)
                {
                    httpClient.CancelPendingRequests();
                }

                jsonRequest = JsonConvert.SerializeObject(entity);
                DebugWrite(jsonRequest);
                StringContent httpRequestContent = new StringContent(jsonRequest, Encoding.UTF8, "text/json");

                LogRequest("PUT", httpClient.BaseAddress?.ToString() + endPoint, jsonRequest);
                var result = await httpClient.PutAsync(endPoint, httpRequestContent);
                var serviceResult = result.Content.ReadAsStringAsync().Result;

                DebugWrite(serviceResult, result);
                LogResponse("PUT", httpClient.BaseAddress?.ToString() + endPoint, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    var token = JToken.Parse(serviceResult);
                    if (token is JArray)
                    {
                        defaultResponse = new DefaultResponse<T>
                        {
                            Results = JsonConvert.DeserializeObject<T[]>(serviceResult)
                        };
                    }
                    else if (token is JObject)
                    {
                        defaultResponse = new DefaultResponse<T>
                        {
                            Result = JsonConvert.DeserializeObject<T>(serviceResult)
                        };
                    }
                    else
                    {
                        defaultResponse = new DefaultResponse<T>
                        {
                            Result = JsonConvert.DeserializeObject<T>(serviceResult),
                            Results = null
                        };
                    }

                    defaultResponse.Success = true;
                    // With logNulls false, HandleResponse reports nothing here.
                    await HandleResponse(defaultResponse, HttpVerbs.GET, endPoint, false);
                    return defaultResponse;
                }

                CheckBadStatusCodes(result, defaultResponse, endPoint, retryCommand, HttpVerbs.GET, "", silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endPoint, retryCommand, HttpVerbs.PUT, jsonRequest, silent);
            }
            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.PUT, endPoint, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return defaultResponse;
        }

        /// <summary>
        /// PUTs a T to the bare endPoint and deserializes a single T from the reply, without the
        /// array handling that PutOAsync has.
        /// </summary>
        public async Task<DefaultResponse<T>> PutAsync(T entity, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var jsonRequest = string.Empty;
            var defaultResponse = new DefaultResponse<T>();
            try
            {
                if (cancelPreviousRequests)
                {
                    httpClient.CancelPendingRequests();
                }
                jsonRequest = JsonConvert.SerializeObject(entity);
                DebugWrite(jsonRequest);
                StringContent httpRequestContent = new StringContent(jsonRequest, Encoding.UTF8, "text/json");

                LogRequest("PUT", httpClient.BaseAddress?.ToString() + endPoint, jsonRequest);
                var result = await httpClient.PutAsync(endPoint, httpRequestContent);
                var serviceResult = result.Content.ReadAsStringAsync().Result;

                DebugWrite(serviceResult, result);
                LogResponse("PUT", httpClient.BaseAddress?.ToString() + endPoint, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    defaultResponse = new DefaultResponse<T>
                    {
                        Result = JsonConvert.DeserializeObject<T>(serviceResult)
                    };

                    defaultResponse.Success = true;
                    return defaultResponse;
                }

                CheckBadStatusCodes(result, defaultResponse, string.Empty, retryCommand, HttpVerbs.PUT, string.Empty, silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endPoint, retryCommand, HttpVerbs.PUT, jsonRequest, silent);
            }
            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.PUT, endPoint, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return defaultResponse;
        }

        /// <summary>
        /// PUT with no body, addressed only by the query string.
        /// </summary>
        public async Task<DefaultResponse<T>> PutAsync(IQuery query, bool cancelPreviousRequests = false, ICommand retryCommand = null, bool silent = false)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var jsonRequest = string.Empty;
            var queryString = string.Empty;

            // Unlike the other methods, the cancellation sits outside the try block. Any exception
            // from CancelPendingRequests therefore reaches the caller instead of
            // HandleEndpointError.
            if (cancelPreviousRequests)
            {
                httpClient.CancelPendingRequests();
            }

            var defaultResponse = new DefaultResponse<T>();
            try
            {
                queryString = query.BuildUrl();
                LogRequest("PUT", httpClient.BaseAddress?.ToString() + endPoint, queryString);
                var result = await httpClient.PutAsync(endPoint + queryString, null);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    // The body is read and logged only on 200 OK; other statuses go to
                    // CheckBadStatusCodes without reading it.
                    var serviceResult = result.Content.ReadAsStringAsync().Result;

                    LogResponse("PUT", httpClient.BaseAddress?.ToString() + endPoint, serviceResult, stopwatch.ElapsedMilliseconds, result.StatusCode);

                    defaultResponse = new DefaultResponse<T>
                    {
                        Result = JsonConvert.DeserializeObject<T>(serviceResult)
                    };

                    defaultResponse.Success = true;
                    return defaultResponse;
                }

                CheckBadStatusCodes(result, defaultResponse, queryString, retryCommand, HttpVerbs.PUT, string.Empty, silent);
            }
            catch (Exception ex)
            {
                await HandleEndpointError(defaultResponse, ex, endPoint, retryCommand, HttpVerbs.PUT, jsonRequest, silent);
            }
            stopwatch.Stop();
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, HttpVerbs.PUT, queryString, type: EndpointEventLoggingInfo.EventTypes.END)
            {
                ElapsedTime = stopwatch.Elapsed
            });
            return defaultResponse;
        }

        /// <summary>
        /// Cancels every in-flight request on the client. Each awaiting method catches the
        /// resulting TaskCanceledException and returns a response with RequestCanceled and
        /// RequestFailed set.
        /// </summary>
        public void CancelAllRequests()
        {
            httpClient.CancelPendingRequests();
        }

        /// <summary>
        /// Called for every status a method does not treat as success. It always logs an ERROR
        /// event with the status code, but only 401 changes the response: RequestFailed is set,
        /// then the unauthorized message is broadcast.
        /// </summary>
        private void CheckBadStatusCodes(HttpResponseMessage response, BaseResponse baseResponse, string endPointString, ICommand retryCommand, HttpVerbs httpVerb, string jsonContent = "", bool silent = false)
        {
            Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, httpVerb, endPointString, type: EndpointEventLoggingInfo.EventTypes.ERROR, statusCode: response?.StatusCode));

                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Set before the broadcast. If a subscriber throws, the method's catch block
                    // sees RequestFailed already true and HandleEndpointError attempts
                    // reauthorization.
                    baseResponse.RequestFailed = true;
                    ThrowNotLoggedInMessage(response);
                }
        }

        /// <summary>
        /// Synchronous check wrapped in a Task so callers can await it uniformly. Example: a GET of
        /// "[]" gives a non-null empty Results and nothing is logged, while a GET of "null" leaves
        /// both fields null and logs a RESPONSE_ERROR when logNulls is true.
        /// </summary>
        private Task HandleResponse<TResult>(DefaultResponse<TResult> defaultResponse, HttpVerbs httpVerb, string queryString, bool logNulls)
        {
            if(logNulls)
            {
                if (defaultResponse == null || (defaultResponse.Results == null && defaultResponse.Result == null))
                {
                    Logger.LogEvent(new EndpointEventLoggingInfo(endPoint, httpVerb, queryString, type: EndpointEventLoggingInfo.EventTypes.RESPONSE_ERROR));
                }
            }

            // Returns an already completed task, so awaiting it never yields.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Common exception handler. It writes a red console line and logs the exception as
        /// handled. It then reauthorizes or flags cancellation depending on the response's state.
        /// </summary>
        private async Task HandleEndpointError(BaseResponse baseResponse, Exception ex, string endPointString, ICommand retryCommand, HttpVerbs httpVerb, string jsonContent = "", bool silent = false)
        {
            Logger.WriteLine(httpVerb.ToString() + endPointString + " ENDPOINT ERROR", ex.Message, titleColor: Color.Red);
            LogException(new EndpointExceptionLoggingInfo(ex, endPoint, httpVerb, endPointString, Constants.Logging.ExceptionMessages.NetworkException, isHandled: true));
            // RequestFailed is true on entry only if it was set earlier in the same try block,
            // which these methods do only through the 401 branch of CheckBadStatusCodes.
            if(baseResponse.RequestFailed)
            {
                await clientService.ReauthorizeUserAsync();
            }
            
            // This check comes after the reauthorization step, so a cancellation or HttpClient
            // timeout, both raised as TaskCanceledException, sets the flags without triggering
            // reauthorization.
            if(ex is TaskCanceledException)
            {
                baseResponse.RequestCanceled = true;
                baseResponse.RequestFailed = true;
            }
        }

        /// <summary>
        /// Empty body, so every LogRequest call in the class has no effect. LogResponse and
        /// DebugWrite below are empty as well.
        /// </summary>
        private void LogRequest(string httpType, string address, string request)
        {
        }

        private void LogResponse(string httpType, string address, string response, long ellapseMS, HttpStatusCode responseCode)
        {
        }

        private void DebugWrite(string value, HttpResponseMessage response = null)
        {
        }

        /// <summary>
        /// Pretty-prints JSON only when the text starts and ends with matching braces or brackets.
        /// Example: "{\"a\":1}" comes back indented over several lines, while "abc" or an empty
        /// string is returned unchanged.
        /// </summary>
        private static string GetFormattedJson(string json)
        {
            try
            {
                if (!string.IsNullOrEmpty(json))
                {
                    if ((json.StartsWith("{") && json.EndsWith("}")) || //For object
                       (json.StartsWith("[") && json.EndsWith("]"))) //For array
                       {
                        var token = JToken.Parse(json);
                        if (token is JArray)
                        {
                            // Arrays are re-parsed as JArray and objects as JToken; both ToString
                            // calls produce indented output.
                            return JArray.Parse(json).ToString();
                        }
                        else if (token != null)
                        {
                            return JToken.Parse(json).ToString();
                        }
                    }
                }

                return json;
            }
            catch (JsonReaderException)
            {
            }

            return json;
        }

        /// <summary>
        /// Collects raw Set-Cookie header values. When the header is absent, TryGetValues leaves
        /// values null, the loop throws, and the catch returns the empty list.
        /// </summary>
        private List<string> GetCookies(HttpResponseMessage response)
        {
            var cookies = new List<string>();
            try
            {
                response.Headers.TryGetValues("Set-Cookie", out var values);

                foreach (var item in values)
                {
                    cookies.Add(item);
                }
            }
            catch(Exception)
            {
                //Ignore
            }

            return cookies;
        }

        private void LogEndpointInteraction()
        {
        }

        #region ThrowMessages
        /// <summary>
        /// Despite the name, this never throws. It publishes the response through Xamarin.Forms
        /// MessagingCenter with the key "Unauthorized", and any subscriber listening for
        /// HttpResponseMessage senders with that key receives it.
        /// </summary>
        private static void ThrowNotLoggedInMessage(HttpResponseMessage result)
        {
            MessagingCenter.Send(result, "Unauthorized");
        }
        #endregion
    }
}
