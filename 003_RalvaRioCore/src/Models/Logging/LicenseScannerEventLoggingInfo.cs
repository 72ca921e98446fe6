/*
 * Builds analytics events for license scans tied to an opportunity, each with an App Center name,
 * an Amplitude name or both. Callers pick one of three static factories, which compute the names
 * from the scan mode, event type and optional sub-type and pass them to the protected constructor,
 * which hands them up through OpptyEventLoggingInfo with the LicenseScanner event code. When the
 * event is sent, GetEventProps adds the subscription to the base properties, and for Amplitude
 * also the scan mode and sub-type, because the Amplitude name carries neither.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.Models.Logging
{
    public class LicenseScannerEventLoggingInfo : OpptyEventLoggingInfo
    {
        /************************************* Public Properties *************************************/
        public string Subscription { get; set; }
        public LicenseScanResult.ScanModes ScanMode { get; set; }
        public EventTypes EventType { get; set; }
        public string EventSubType { get; set; }

        /******************************************** Ctor *******************************************/

        protected LicenseScannerEventLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string subscription, string eventName, string amplitudeEventName, LicenseScanResult.ScanModes scanMode, EventTypes eventType, string eventSubType = null)
            : base(customer, opptyId, oppty, eventName, amplitudeEventName, Constants.Logging.Events.LicenseScanner, uniqueId: $"{amplitudeEventName}-{opptyId}")
        {
            // The unique id given to the base is the Amplitude name joined to the opportunity id,
            // e.g. name N and id 42 give "N-42"; for App Center-only events that name is null, so
            // the id becomes "-42".
            Subscription = subscription;
            ScanMode = scanMode;
            EventType = eventType;
            EventSubType = eventSubType;
        }

        /******************************************* Methods *******************************************/

        public static LicenseScannerEventLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string subscription, LicenseScanResult.ScanModes scanMode, EventTypes eventType, string eventSubType = null)
        {
            // Sets both names so one instance can feed both platforms; an event type with no
            // Amplitude mapping still gets a null Amplitude name here.
            return new LicenseScannerEventLoggingInfo(customer, opptyId, oppty, subscription, GetAppCenterEventName(scanMode, eventType, eventSubType),
                GetAmplitudeEventName(scanMode, eventType), scanMode, eventType, eventSubType: eventSubType);
        }

        public static LicenseScannerEventLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string subscription, LicenseScanResult.ScanModes scanMode, EventTypes eventType, string eventSubType = null)
        {
            // App Center only: the Amplitude name is null, which also leaves the unique id without
            // a name prefix.
            return new LicenseScannerEventLoggingInfo(customer, opptyId, oppty, subscription, GetAppCenterEventName(scanMode, eventType, eventSubType), null, scanMode, eventType, eventSubType: eventSubType);
        }

        public static LicenseScannerEventLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, string subscription, LicenseScanResult.ScanModes scanMode, EventTypes eventType, string eventSubType = null)
        {
            // Amplitude only; for event types other than ResultReceived and Saved the Amplitude
            // name is null too, so the event carries neither name.
            return new LicenseScannerEventLoggingInfo(customer, opptyId, oppty, subscription, null, GetAmplitudeEventName(scanMode, eventType), scanMode, eventType, eventSubType: eventSubType);
        }

        private static string GetAppCenterEventName(LicenseScanResult.ScanModes scanMode, EventTypes eventType, string eventSubType)
        {
            // A null or empty sub-type is dropped instead of leaving a trailing dot, e.g. mode M
            // and Saved give "<code>.M.Saved", and adding sub-type "Ok" gives "<code>.M.Saved.Ok".
            if (!string.IsNullOrEmpty(eventSubType))
            {
                return $"{Constants.Logging.Events.LicenseScanner}.{scanMode}.{eventType}.{eventSubType}";
            }

            return $"{Constants.Logging.Events.LicenseScanner}.{scanMode}.{eventType}";
        }

        private static string GetAmplitudeEventName(LicenseScanResult.ScanModes scanMode, EventTypes eventType)
        {
            // The scan mode plays no part in the Amplitude name, so events for different modes
            // share one name and are told apart by the ScanMode property.
            switch (eventType)
            {
                case EventTypes.ResultReceived:
                    // Both Barcode and OCR scan events should use the same Amplitude event name. The mode can be supplied as an event prop
                    return Constants.Logging.AmplitudeEvents.LicenseScanned;
                case EventTypes.Saved:
                    return Constants.Logging.AmplitudeEvents.LicenseScanSaved;
                // Initialized, ModeToggled, ProcessStateUpdated, Canceled and ImproperSetup have
                // no Amplitude name.
                default:
                    return null;
            }
        }

        public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = base.GetEventProps(platform, detailed);

            // The subscription is added for every platform, unlike the mode and sub-type below.
            AnalyticsHelper.AddProp(props, "Subscription", Subscription);

            // App Center already has the mode and sub-type inside its event name, so only
            // Amplitude needs them as separate properties.
            if (platform == LoggingInfo.AnalyticsPlatforms.Amplitude)
            {
                AnalyticsHelper.AddProp(props, "ScanMode", ScanMode.ToString());
                // The sub-type is reported under the key Result rather than its own name.
                AnalyticsHelper.AddProp(props, "Result", EventSubType);
            }

            return props;
        }

        /******************************************* Enums *******************************************/

        public enum EventTypes
        {
            Initialized,
            ModeToggled,
            ProcessStateUpdated,
            ResultReceived,
            Canceled,
            ImproperSetup,
            Saved
        }
    }
}
