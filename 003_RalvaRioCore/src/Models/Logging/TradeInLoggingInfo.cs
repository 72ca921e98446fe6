/*
 * Builds trade-in log events for AppCenter, Amplitude or both, on top of the opportunity event
 * logging base. The constructor is protected, so callers use the three factories, which differ
 * only in which of the two event names they pass as null. Both names come from the event type: an
 * AppCenter name is built for every type, but only Add has an Amplitude name. GetEventProps adds
 * the event type for AppCenter and trade-in details for every platform to the base properties.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using Constants = RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Core.Models.Logging
{
    public class TradeInLoggingInfo : OpptyEventLoggingInfo
    {
        // Properties
        public TradeIn TradeIn { get; set; }

        public EventTypes EventType { get; set; }

        /// <summary>
        /// Trade-in events default to verbose level.
        /// </summary>
        public override EventLevel LogLevel { get; set; } = EventLevel.Verbose;

        public enum EventTypes
        {
            Add,
            Update,
            View
        }

        // Constructor(s)
        protected TradeInLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, TradeIn tradeIn, string eventName, string amplitudeEventName, EventTypes eventType)
            : base (customer, opptyId, oppty, eventName, amplitudeEventName, Constants.Logging.Events.TradeIn, true, $"{ amplitudeEventName }-{ opptyId }")
        {
            // The last base argument joins the Amplitude name and the opportunity id, so Add on
            // opportunity 42 gives that name, a dash and 42. A null Amplitude name leaves the
            // string starting with the dash.
            this.TradeIn = tradeIn;

            this.EventType = eventType;
        }

        // Factory Methods
        public static TradeInLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, TradeIn tradeIn, EventTypes eventType)
        {
            return new TradeInLoggingInfo(customer, opptyId, oppty, tradeIn, GetAppCenterEventName(eventType), GetAmplitudeEventName(eventType), eventType);
        }

        public static TradeInLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, TradeIn tradeIn, EventTypes eventType)
        {
            return new TradeInLoggingInfo(customer, opptyId, oppty, tradeIn, GetAppCenterEventName(eventType), null, eventType);
        }

        /// <summary>
        /// For Update or View, both names end up null, because only Add has an Amplitude name.
        /// </summary>
        public static TradeInLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, TradeIn tradeIn, EventTypes eventType)
        {
            return new TradeInLoggingInfo(customer, opptyId, oppty, tradeIn, null, GetAmplitudeEventName(eventType), eventType);
        }

        // Methods
        private static string GetAppCenterEventName(EventTypes eventType)
        {
            // Joins the trade-in event constant and the enum name with a dot, so the name ends in
            // .Update, for example.
            return $"{ Constants.Logging.Events.TradeIn }.{ eventType }";
        }

        private static string GetAmplitudeEventName(EventTypes eventType)
        {
            switch (eventType)
            {
                case EventTypes.Add:
                    return Constants.Logging.AmplitudeEvents.AddTradeIn;
                default:
                    return null;
            }
        }

        public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = base.GetEventProps(platform, detailed);

            if (platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
            {
                AnalyticsHelper.AddProp(props, "EventType", EventType.ToString());
            }

            // Trade-in details are added for every platform whenever a trade-in is set; Year and
            // Class are turned into text first.
            if (TradeIn != null)
            {
                AnalyticsHelper.AddProp(props, "TradeInId", TradeIn.TradeInId.ToString());
                AnalyticsHelper.AddProp(props, "VIN", TradeIn.Vin);
                AnalyticsHelper.AddProp(props, "Year", TradeIn.Year?.ToString());
                AnalyticsHelper.AddProp(props, "Make", TradeIn.Make);
                AnalyticsHelper.AddProp(props, "Model", TradeIn.Model);
                AnalyticsHelper.AddProp(props, "Trim", TradeIn.Trim);
                AnalyticsHelper.AddProp(props, "ExteriorColor", TradeIn.ExteriorColor);
                AnalyticsHelper.AddProp(props, "InteriorColor", TradeIn.InteriorColor);
                AnalyticsHelper.AddProp(props, "Class", TradeIn.Class.ToString());
            }

            return props;
        }
    }
}
