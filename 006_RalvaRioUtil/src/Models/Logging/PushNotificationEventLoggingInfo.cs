/*
 * AppCenter-only event for a push notification step, such as registering, receiving or navigating
 * from one, with details from the notification when one is given.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
	public class PushNotificationEventLoggingInfo : CustomEventLoggingInfo {
		public enum EventTypes {
			Registered,
			Received,
            Navigated,
            Diagnostics,
			/// <summary>
			/// The aliases carry the values of the first three members, so the event name built
			/// from ToString may show either spelling.
			/// </summary>
			Register = Registered,
			Receive = Received,
			NavigateAccepted = Navigated
		}

		public EventTypes NotificationEvent { get; set; }
		public PushNotification PushNotification { get; set; }
        public string DiagnosticsResults { get; set; }

		public PushNotificationEventLoggingInfo(EventTypes notificationEvent, PushNotification pushNotification = null)
			: base(string.Format("{0}.{1}", Util.Helpers.Constants.Logging.Events.Push, notificationEvent), Util.Helpers.Constants.Logging.Events.Push) {
			this.NotificationEvent = notificationEvent;
			this.PushNotification = pushNotification;
		}

		public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
			var props = base.GetEventProps(platform, detailed);
			props.AddProp("NotificationEvent", this.NotificationEvent.ToString());
			// Without a notification these two properties are passed as null; DiagnosticsResults
			// is set after construction and logged as Results.
			props.AddProp("EventType", this.PushNotification?.EventType.ToString());
			props.AddProp("DeliveryType", this.PushNotification?.DeliveryType.ToString());
            props.AddProp("Results", this.DiagnosticsResults);

			return props;
		}
	}
}
