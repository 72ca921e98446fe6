/*
 * Builds analytics events for quote actions on an opportunity, carrying the quote id and version.
 * Factories derive the App Center name from the Quote event code plus the event type and map a
 * subset of types to Amplitude names, and the protected constructor passes both up with the Quote
 * event code. GetEventProps adds the quote id and version for every platform and the event type
 * for App Center only.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System.Collections.Generic;

namespace RalvaRio.Core.Models.Logging
{
    public class QuoteEventLoggingInfo : OpptyEventLoggingInfo
    {
        /************************************* Public Properties *************************************/

        public EventTypes? QuoteEvent {get;set;}
        public int QuoteId { get; set; }
        public int QuoteVersion { get; set; }

        /******************************************** Ctor *******************************************/

        protected QuoteEventLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, int quoteId, int quoteVersion, string eventName, string amplitudeEventName, EventTypes? quoteEvent)
            : base(customer, opptyId, oppty, eventName, amplitudeEventName, Constants.Logging.Events.Quote, uniqueId: $"{amplitudeEventName}-{opptyId}")
        {
            // The base receives a unique id of the Amplitude name joined to the opportunity id,
            // e.g. "N-42", and no allowMultiple argument, so the base default applies.
            QuoteId = quoteId;
            QuoteVersion = quoteVersion;
            QuoteEvent = quoteEvent;
        }

        /******************************************* Methods *******************************************/

        public static QuoteEventLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, int quoteId, int quoteVersion, EventTypes quoteEvent)
        {
            // For example Submitted yields the App Center name "<Quote code>.Submitted" and the
            // SubmitQuote Amplitude name.
            return new QuoteEventLoggingInfo(customer, opptyId, oppty, quoteId, quoteVersion, $"{Constants.Logging.Events.Quote}.{quoteEvent}", GetAmplitudeEventName(quoteEvent), quoteEvent: quoteEvent);
        }

        public static QuoteEventLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, int quoteId, int quoteVersion, EventTypes quoteEvent)
        {
            // App Center only; the Amplitude name and so the unique id prefix are null.
            return new QuoteEventLoggingInfo(customer, opptyId, oppty, quoteId, quoteVersion, $"{Constants.Logging.Events.Quote}.{quoteEvent}", null, quoteEvent: quoteEvent);
        }

        public static QuoteEventLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, int quoteId, int quoteVersion, EventTypes quoteEvent)
        {
            // QuoteEvent is left null here; it is read only for the App Center property, which
            // this Amplitude-only event has no name for.
            return new QuoteEventLoggingInfo(customer, opptyId, oppty, quoteId, quoteVersion, null, GetAmplitudeEventName(quoteEvent), quoteEvent: null);
        }

        private static string GetAmplitudeEventName(EventTypes quoteEvent)
        {
            // Offered, PendingCreditApproval and ExternalChanges have no case and fall through to
            // the null return, so they produce no Amplitude name.
            switch(quoteEvent)
            {
                case EventTypes.Viewed:
                    return Constants.Logging.AmplitudeEvents.ViewQuoteTerms;
                case EventTypes.Updated:
                    return Constants.Logging.AmplitudeEvents.UpdateQuoteTerms;
                case EventTypes.Submitted:
                    return Constants.Logging.AmplitudeEvents.SubmitQuote;
                case EventTypes.Accepted:
                    return Constants.Logging.AmplitudeEvents.AcceptQuote;
                case EventTypes.ViewMessages:
                    return Constants.Logging.AmplitudeEvents.ViewMessageWindow;
                case EventTypes.SendMessage:
                    return Constants.Logging.AmplitudeEvents.SendMessage;
            }

            return null;
        }

        public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = base.GetEventProps(platform, detailed);

            // Only App Center gets the event type as a property, since each mapped Amplitude name
            // already stands for one type.
            if(platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
            {
                AnalyticsHelper.AddProp(props, "QuoteEvent", QuoteEvent?.ToString());
            }

            // The quote id and version are plain ints, so an unset value is reported as "0" rather
            // than left out.
            AnalyticsHelper.AddProp(props, "QuoteId", QuoteId.ToString());
            AnalyticsHelper.AddProp(props, "QuoteVersion", QuoteVersion.ToString());

            return props;
        }

        /******************************************* Enums *******************************************/

        public enum EventTypes
        {
            Viewed,
            Updated,
            Submitted,
            Offered,
            PendingCreditApproval,
            Accepted,
            ExternalChanges,
            ViewMessages,
            SendMessage
        }
    }
}
