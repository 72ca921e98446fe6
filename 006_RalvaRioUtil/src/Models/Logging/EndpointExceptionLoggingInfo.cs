using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
    /// <summary>
    /// Exception raised by an endpoint call; adds request details to the exception properties.
    /// </summary>
    public class EndpointExceptionLoggingInfo : ExceptionLoggingInfo {
        public string Controller { get; set; }

        public HttpVerbs HttpVerb { get; set; }

        public string Query { get; set; }
        /// <summary>
        /// Overrides the exception default so the ShowAlert flag is not logged for endpoint
        /// failures.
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
