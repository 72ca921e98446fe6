/*
 * AppCenter-only event describing one call to a server controller: the verb, the query, the kind
 * of event and, when known, the status code and elapsed time. The constructor names the event
 * after the controller. GetEventProps adds these fields on top of the user and session properties
 * from the base classes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
    public class EndpointEventLoggingInfo : CustomEventLoggingInfo {
        public enum EventTypes {
            HttpStatus,
            NullResult,
            ResponseTime,
            OutgoingRequest,
            End,
            /// <summary>
            /// END is an alias with the same value as End, so either name may come out of ToString
            /// when EventType is logged.
            /// </summary>
            END = End,
            FailedResponse,
            UnSuccessfullResponse,
            ERROR,
            RESPONSE_ERROR
        }

        public string Controller { get; set; }

        public HttpVerbs HttpVerb { get; set; }

        public string Query { get; set; }

        /// <summary>
        /// Not set by the constructor, so it is only logged once a caller assigns it.
        /// </summary>
        public TimeSpan? ElapsedTime { get; set; }

        public EventTypes EventType { get; set; }

        public HttpStatusCode? StatusCode { get; set; }

        public EndpointEventLoggingInfo(string controller, HttpVerbs httpVerb, string query = null, EventTypes type = EventTypes.HttpStatus, HttpStatusCode? statusCode = null)
			: base(Util.Helpers.Constants.Logging.Events.Endpoint + "." + controller, Util.Helpers.Constants.Logging.Events.Endpoint) {
            this.Controller = controller;
            this.Query = query;
            this.HttpVerb = httpVerb;
            this.EventType = type;
            this.StatusCode = statusCode;
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
            var props = base.GetEventProps(platform, detailed);
            props.AddProp("Controller", this.Controller);
            props.AddProp("HttpVerb", this.HttpVerb.ToString());
            props.AddProp("Query", this.Query);
            if (this.ElapsedTime != null) {
                props.AddProp("ElapsedTime", this.ElapsedTime.Value.TotalMilliseconds.ToString());
            }
            props.AddProp("EventType", this.EventType.ToString());
            // A missing status code is passed to AddProp as null rather than as text.
            props.AddProp("StatusCode", this.StatusCode?.ToString());

            return props;
        }
    }
}
