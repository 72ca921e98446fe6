/*
 * Builds the customer journey event logged when a customer profile is selected, recording the
 * product location it happened in. Both event names are fixed strings, so the three factories
 * differ only in which name they set, and GetEventProps adds the product location for every
 * platform.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System.Collections.Generic;

namespace RalvaRio.Core.Models.Logging
{
    public class SelectProfileLoggingInfo : OpptyEventLoggingInfo
    {
        public ProductLocations ProductLocation { get; set; }

        protected SelectProfileLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string eventName, string amplitudeEventName, ProductLocations productLocation)
            : base(customer, opptyId, oppty, eventName, amplitudeEventName, Constants.Logging.Events.CustJourney, uniqueId: $"{amplitudeEventName}-{opptyId}")
        {
            // The base gets the CustJourney event code and a unique id of the Amplitude name
            // joined to the opportunity id, e.g. "N-42", or "-42" when the Amplitude name is null.
            ProductLocation = productLocation;
        }

        /******************************************* Methods *******************************************/

        public static SelectProfileLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, ProductLocations productLocation)
        {
            return new SelectProfileLoggingInfo(customer, opptyId, oppty, GetAppCenterEventName(), GetAmplitudeEventName(), productLocation);
        }

        public static SelectProfileLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, ProductLocations productLocation)
        {
            return new SelectProfileLoggingInfo(customer, opptyId, oppty, GetAppCenterEventName(), null, productLocation);
        }

        public static SelectProfileLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, ProductLocations productLocation)
        {
            return new SelectProfileLoggingInfo(customer, opptyId, oppty, null, GetAmplitudeEventName(), productLocation);
        }

        private static string GetAppCenterEventName()
        {
            // The name is the CustJourney code plus ".SelectProfile" and does not vary with the
            // product location.
            return $"{Constants.Logging.Events.CustJourney}.SelectProfile";
        }

        private static string GetAmplitudeEventName()
        {
            return Constants.Logging.AmplitudeEvents.SelectCustomerProfile;
        }

        public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = base.GetEventProps(platform, detailed);
            // The location is written by enum name, e.g. "Showroom"; unlike other keys in these
            // classes, this key contains a space.
            AnalyticsHelper.AddProp(props, "Product Location", ProductLocation.ToString());
            return props;
        }

        public enum ProductLocations
        {
            Appointments,
            Showroom,
            Unknown
        }
    }
}
