/*
 * AppCenter-only navigation event named after the page title, which is also logged as the
 * PageTitle property.
 */
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
    public class NavEventLoggingInfo : CustomEventLoggingInfo {
        public string PageTitle { get; set; }

        /// <summary>
        /// A title of "Home" gives the Navigation constant followed by ".Home", so each page logs
        /// under its own event name.
        /// </summary>
        public NavEventLoggingInfo(string pageTitle)
			: base(Util.Helpers.Constants.Logging.Events.Navigation + "." + pageTitle, Util.Helpers.Constants.Logging.Events.Navigation) {

            this.PageTitle = pageTitle;
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
            var props = base.GetEventProps(platform, detailed);
            props.AddProp("PageTitle", this.PageTitle);

            return props;
        }
    }
}
