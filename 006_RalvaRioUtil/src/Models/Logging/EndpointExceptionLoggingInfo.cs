/*
 * Exception log entry for a failed server call; it names the event after the controller and adds
 * the verb and query to the exception properties.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
    public class EndpointExceptionLoggingInfo : ExceptionLoggingInfo {
        public string Controller { get; set; }

        public HttpVerbs HttpVerb { get; set; }

        public string Query { get; set; }

        /// <summary>
        /// A handled failure is one the endpoint's caller answers itself, so no alert is shown for it.
        /// </summary>
        public EndpointExceptionLoggingInfo(System.Exception ex, string controller, HttpVerbs httpVerb, string query, string appMessage = null, bool isHandled = false)
            : base(ex, controller, appMessage, !isHandled) {
            // The controller doubles as the caller, so the event name is the HandledException
            // constant, a dot and the controller. An unhandled failure (isHandled false) sets
            // ShowAlert to true.
            this.Controller = controller;
            this.HttpVerb = httpVerb;
            this.Query = query;
        }

        /// <summary>
        /// Turns off the ShowAlert property that ExceptionLoggingInfo would otherwise add for
        /// AppCenter.
        /// </summary>
        protected override bool LogShowAlert { get { return false; } }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
            var props = base.GetEventProps(platform, detailed);
            props.AddProp("Controller", this.Controller);
            props.AddProp("HttpVerb", this.HttpVerb.ToString());
            props.AddProp("Query", this.Query);

            return props;
        }
    }
}
