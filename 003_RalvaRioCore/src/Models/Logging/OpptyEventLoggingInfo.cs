/*
 * Base for analytics events tied to a customer and an opportunity: it records the customer id and
 * logging name plus the opportunity and its id, and GetEventProps appends these to whatever
 * CustomEventLoggingInfo supplies. Static factories choose which platform names are set, while
 * subclasses call the protected constructor directly.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.Models.Logging
{
    public class OpptyEventLoggingInfo : CustomEventLoggingInfo
    {
        public long? OpportunityId { get; set; }

        public Opportunity Opportunity { get; set; }

        public long? CustomerId { get; set; }

        public string CustomerName { get; set; }

        protected OpptyEventLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string eventName, string amplitudeEventName, string eventCode, bool allowMultiple = true, string uniqueId = null)
            : base(eventName, amplitudeEventName, eventCode, null, false, 0, allowMultiple, uniqueId)
        {
            // A null customer leaves both the id and the name null rather than throwing.
            CustomerId = customer?.id;
            CustomerName = customer?.LoggingName;
            // An explicit id wins; otherwise the opportunity object's id is used, and the value
            // stays null when both are missing.
            OpportunityId = opptyId ?? oppty?.id;
            Opportunity = oppty;
        }

        public static OpptyEventLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string eventName, string amplitudeEventName, string eventCode, bool allowMultiple = true, string uniqueId = null)
        {
            // The default unique id pairs the Amplitude name with the opptyId argument, not the
            // fallback id, e.g. "N-7"; a caller-supplied id is kept as given.
            uniqueId = uniqueId ?? $"{amplitudeEventName}-{opptyId}";
            return new OpptyEventLoggingInfo(customer, opptyId, oppty, eventName, amplitudeEventName, eventCode, allowMultiple, uniqueId);
        }

        public static OpptyEventLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string eventName, string eventCode)
        {
            // App Center-only events get no unique id and always allow multiple instances.
            return new OpptyEventLoggingInfo(customer, opptyId, oppty, eventName, null, eventCode, true, null);
        }

        public static OpptyEventLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string eventName, bool allowMultiple = true, string uniqueId = null)
        {
            // Same default as the combined factory, keyed on the Amplitude name passed in as
            // eventName.
            uniqueId = uniqueId ?? $"{eventName}-{opptyId}";
            return new OpptyEventLoggingInfo(customer, opptyId, oppty, null, eventName, null, allowMultiple, uniqueId);
        }

        public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = base.GetEventProps(platform, detailed);

            AnalyticsHelper.AddProp(props, "CustomerId", CustomerId?.ToString());
            AnalyticsHelper.AddProp(props, "CustomerName", CustomerName);
            // The constructor already fell back to the opportunity's id, so this second fallback
            // takes effect when the properties are changed after construction.
            AnalyticsHelper.AddProp(props, "OpportunityId", OpportunityId?.ToString() ?? Opportunity?.id.ToString());
            AnalyticsHelper.AddProp(props, "SourceId", Opportunity?.SourceId?.ToString());

            if (platform == LoggingInfo.AnalyticsPlatforms.Amplitude)
            {
                // The source name goes to Amplitude only, while the source id goes to every
                // platform.
                AnalyticsHelper.AddProp(props, "SourceName", Opportunity?.SourceName);
            }

            return props;
        }
    }
}
