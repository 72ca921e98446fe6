/*
 * Builds analytics events for viewing or updating the vehicle sought on an opportunity. Factories
 * build the App Center name from the SoughtVehicle event code plus the type and map View and
 * Update to Amplitude names, and the protected constructor passes them up with the SoughtVehicle
 * code. GetEventProps adds the event type for App Center, then, when a vehicle is attached, its
 * id, VIN, year, make, model, trim and class under platform-specific keys, with GetVehicleId
 * choosing among the vehicle's three id fields.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System.Collections.Generic;
using System.Diagnostics.Tracing;

namespace RalvaRio.Core.Models.Logging
{
    public class SoughtVehicleLoggingInfo : OpptyEventLoggingInfo
    {
        public SoughtVehicle Vehicle { get; set; }

        public EventTypes EventType { get; set; }

        /// <summary>
        /// These events default to Verbose instead of the inherited level; the setter still allows
        /// a caller to raise it.
        /// </summary>
        public override EventLevel LogLevel { get; set; } = EventLevel.Verbose;

        protected SoughtVehicleLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, string eventName, string amplitudeEventName, EventTypes eventType)
            : base(customer, opptyId, oppty, eventName, amplitudeEventName, Constants.Logging.Events.SoughtVehicle, uniqueId: $"{amplitudeEventName}-{opptyId}")
        {
            // The base receives a unique id of the Amplitude name joined to the opportunity id,
            // e.g. "N-42".
            Vehicle = vehicle;
            EventType = eventType;
        }

        /******************************************* Methods *******************************************/

        public static SoughtVehicleLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, EventTypes eventType)
        {
            // Both current event types have Amplitude names, so combined events carry both names.
            return new SoughtVehicleLoggingInfo(customer, opptyId, oppty, vehicle, GetAppCenterEventName(eventType), GetAmplitudeEventName(eventType), eventType);
        }

        public static SoughtVehicleLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, EventTypes eventType)
        {
            // App Center only; the null Amplitude name leaves the unique id as just "-" plus the
            // opportunity id.
            return new SoughtVehicleLoggingInfo(customer, opptyId, oppty, vehicle, GetAppCenterEventName(eventType), null, eventType);
        }

        public static SoughtVehicleLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, EventTypes eventType)
        {
            // Amplitude only; the App Center name is null.
            return new SoughtVehicleLoggingInfo(customer, opptyId, oppty, vehicle, null, GetAmplitudeEventName(eventType), eventType);
        }

        private static string GetAppCenterEventName(EventTypes eventType)
        {
            // For example Update gives "<SoughtVehicle code>.Update".
            return $"{Constants.Logging.Events.SoughtVehicle}.{eventType}";
        }

        private static string GetAmplitudeEventName(EventTypes eventType)
        {
            // Each of the two event types has a case; the null return covers any value outside
            // them.
            switch(eventType)
            {
                case EventTypes.View:
                    return Constants.Logging.AmplitudeEvents.ViewVehicleSelection;
                case EventTypes.Update:
                    return Constants.Logging.AmplitudeEvents.UpdateVehicleSelection;
            }

            return null;
        }

        /// <summary>
        /// Returns the first positive id among id, Id and SoughtVehicleId, in that order, or 0 if
        /// none is positive; e.g. id 0, Id 15 and SoughtVehicleId 9 give 15. Id is pattern-matched
        /// as an int, so a null there is skipped. Vehicle is dereferenced without a check, so it is
        /// called only inside the null check in GetEventProps.
        /// </summary>
        private int GetVehicleId()
        {
            if(Vehicle.id > 0)
            {
                return Vehicle.id;
            }

            if(Vehicle.Id is int testId && testId > 0)
            {
                return testId;
            }

            if(Vehicle.SoughtVehicleId > 0)
            {
                return Vehicle.SoughtVehicleId;
            }

            return 0;
        }

        public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = base.GetEventProps(platform, detailed);

            if (platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
            {
                // Only App Center receives the event type; Amplitude distinguishes the types by
                // event name.
                AnalyticsHelper.AddProp(props, "EventType", EventType.ToString());
            }

            // With no vehicle attached, only the base properties and, for App Center, the event
            // type are sent.
            if(Vehicle != null)
            {
                // App Center keys use a Vehicle prefix, e.g. VehicleYear, while Amplitude below
                // uses the shorter Year, Make and so on; both send the same values.
                if (platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
                {
                    AnalyticsHelper.AddProp(props, "VehicleId", GetVehicleId().ToString());
                    AnalyticsHelper.AddProp(props, "VIN", Vehicle.Vin);
                    AnalyticsHelper.AddProp(props, "VehicleYear", Vehicle.VehicleYear?.ToString());
                    AnalyticsHelper.AddProp(props, "VehicleMake", Vehicle.VehicleMake);
                    AnalyticsHelper.AddProp(props, "VehicleModel", Vehicle.VehicleModel);
                    AnalyticsHelper.AddProp(props, "VehicleTrim", Vehicle.VehicleTrim);
                    // Class is written by its ToString value on both platforms.
                    AnalyticsHelper.AddProp(props, "VehicleClass", Vehicle.Class.ToString());
                }

                // Same values as the App Center branch under shorter keys; the id and VIN keys are
                // shared by both.
                if (platform == LoggingInfo.AnalyticsPlatforms.Amplitude)
                {
                    AnalyticsHelper.AddProp(props, "VehicleId", GetVehicleId().ToString());
                    AnalyticsHelper.AddProp(props, "VIN", Vehicle.Vin);
                    AnalyticsHelper.AddProp(props, "Year", Vehicle.VehicleYear?.ToString());
                    AnalyticsHelper.AddProp(props, "Make", Vehicle.VehicleMake);
                    AnalyticsHelper.AddProp(props, "Model", Vehicle.VehicleModel);
                    AnalyticsHelper.AddProp(props, "Trim", Vehicle.VehicleTrim);
                    AnalyticsHelper.AddProp(props, "Class", Vehicle.Class.ToString());
                }
            }

            return props;
        }

        public enum EventTypes
        {
            View,
            Update
        }
    }
}
