/*
 * AppCenter-only event for the start or finish of a data load, tagged with a transaction id and a
 * context, plus the elapsed time once the caller sets it.
 */
using System;
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
	public class DataLoadEventLoggingInfo : CustomEventLoggingInfo {
		public enum EventTypes {
			Start,
			Finish
		}

		public bool IsInitializing { get; set; }

		public Guid TransactionId { get; set; }

		public string Context { get; set; }

		public EventTypes EventType { get; set; }

		public TimeSpan? ElapsedTime { get; set; }

		/// <summary>
		/// The event name joins the DataLoad constant, the context and the event type with dots;
		/// e.g. context "Orders" with Finish gives the DataLoad constant followed by
		/// ".Orders.Finish".
		/// </summary>
		public DataLoadEventLoggingInfo(bool isInitializing, Guid transactionId, string context, EventTypes eventType)
			: base(string.Format("{0}.{1}.{2}", Util.Helpers.Constants.Logging.Events.DataLoad, context, eventType), Util.Helpers.Constants.Logging.Events.DataLoad) {
			this.IsInitializing = isInitializing;
			this.TransactionId = transactionId;
			this.Context = context;
			this.EventType = eventType;
		}

		public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
			var props = base.GetEventProps(platform, detailed);
			props.AddProp("IsInitializing", this.IsInitializing.ToString());
			props.AddProp("TransactionId", this.TransactionId.ToString());
			props.AddProp("Context", this.Context);
			props.AddProp("EventType", this.EventType.ToString());
			// ElapsedTime is logged in milliseconds and only when set; 1.5 seconds becomes 1500.
			if (this.ElapsedTime != null) {
				props.AddProp("ElapsedTime", this.ElapsedTime.Value.TotalMilliseconds.ToString());
			}

			return props;
		}
	}
}
