/*
 * Verbose, AppCenter-only event for a named command, optionally carrying a value taken from a log
 * item or given directly.
 */
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
	public class ExtendedCommandLoggingInfo : CustomEventLoggingInfo {
		public ILogItem LogItem { get; private set; }

		public string LogValue { get; private set; }

		public override EventLevel LogLevel {
			get; set;
		} = EventLevel.Verbose;

		public ExtendedCommandLoggingInfo(string eventName)
						: base(Util.Helpers.Constants.Logging.Events.ExtendedCommand + "." + eventName, Util.Helpers.Constants.Logging.Events.ExtendedCommand) {
		}

		/// <summary>
		/// LogValue is read from the item once at construction, so later changes to the item are
		/// not seen; a null item leaves LogValue null.
		/// </summary>
		public ExtendedCommandLoggingInfo(string eventName, ILogItem logItem)
			: base(Util.Helpers.Constants.Logging.Events.ExtendedCommand + "." + eventName, Util.Helpers.Constants.Logging.Events.ExtendedCommand) {
			this.LogItem = logItem;
			this.LogValue = this.LogItem?.LogValue;
		}

		/// <summary>
		/// The value is also folded into the event name; e.g. "Save" with "Draft" ends in
		/// ".Save.Draft", so each value logs as a distinct event.
		/// </summary>
		public ExtendedCommandLoggingInfo(string eventName, string logValue)
			: base(Util.Helpers.Constants.Logging.Events.ExtendedCommand + "." + eventName + "." + logValue, Util.Helpers.Constants.Logging.Events.ExtendedCommand) {
			this.LogValue = logValue;
		}

		public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
			var props = base.GetEventProps(platform, detailed);
			props.AddProp("LogValue", this.LogValue);

			return props;
		}
	}
}
