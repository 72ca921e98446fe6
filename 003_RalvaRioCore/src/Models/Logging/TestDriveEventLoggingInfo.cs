/*
 * Builds analytics events for a test drive of the vehicle sought on an opportunity. Factories
 * build the App Center name from the TestDrive event code plus the event type and map View,
 * Started and Completed to Amplitude names, and the protected constructor passes both up with the
 * TestDrive code. GetEventProps adds the attached vehicle's id, VIN, year, make, model, trim and
 * class under platform-specific keys, using GetVehicleId to choose among the vehicle's three id
 * fields; unlike the sought-vehicle events, the event type itself is not sent as a property.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System.Collections.Generic;
using System.Diagnostics.Tracing;

namespace RalvaRio.Core.Models.Logging
{
    public class TestDriveEventLoggingInfo : OpptyEventLoggingInfo
    {
        public SoughtVehicle Vehicle { get; set; }

        public EventTypes EventType { get; set; }

        /// <summary>
        /// Test drive events default to Verbose instead of the inherited level; the setter still
        /// allows a caller to change it.
        /// </summary>
        public override EventLevel LogLevel { get; set; } = EventLevel.Verbose;

        protected TestDriveEventLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, string eventName, string amplitudeEventName, EventTypes eventType)
            : base(customer, opptyId, oppty, eventName, amplitudeEventName, Constants.Logging.Events.TestDrive, uniqueId: $"{amplitudeEventName}-{opptyId}")
        {
            // The base receives a unique id of the Amplitude name joined to the opportunity id,
            // e.g. "N-42", or "-42" when the Amplitude name is null.
            Vehicle = vehicle;
            EventType = eventType;
        }

        /******************************************* Methods *******************************************/

        public static TestDriveEventLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, EventTypes eventType)
        {
            // For Failed, the combined event gets an App Center name but a null Amplitude name.
            return new TestDriveEventLoggingInfo(customer, opptyId, oppty, vehicle, GetAppCenterEventName(eventType), GetAmplitudeEventName(eventType), eventType);
        }

        public static TestDriveEventLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, EventTypes eventType)
        {
            // App Center only; every event type gets a name here, Failed included.
            return new TestDriveEventLoggingInfo(customer, opptyId, oppty, vehicle, GetAppCenterEventName(eventType), null, eventType);
        }

        public static TestDriveEventLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, SoughtVehicle vehicle, EventTypes eventType)
        {
            // Amplitude only; for Failed the event carries neither name.
            return new TestDriveEventLoggingInfo(customer, opptyId, oppty, vehicle, null, GetAmplitudeEventName(eventType), eventType);
        }

        private static string GetAppCenterEventName(EventTypes eventType)
        {
            // For example Completed gives "<TestDrive code>.Completed".
            return $"{Constants.Logging.Events.TestDrive}.{eventType}";
        }

        private static string GetAmplitudeEventName(EventTypes eventType)
        {
            // Started maps to the MapTestDrive name; Failed has no case and falls through to null.
            switch(eventType)
            {
                case EventTypes.View:
                    return Constants.Logging.AmplitudeEvents.ViewTestDrive;
                case EventTypes.Started:
                    return Constants.Logging.AmplitudeEvents.MapTestDrive;
                case EventTypes.Completed:
                    return Constants.Logging.AmplitudeEvents.CompleteTestDrive;
            }

            return null;
        }

        /// <summary>
        /// Returns the first positive id among id, Id and SoughtVehicleId, in that order, or 0 if
        /// none is positive; e.g. id 0, Id 0 and SoughtVehicleId 9 give 9. Id is pattern-matched as
        /// an int, so a null there is skipped. Vehicle is dereferenced without a check, so it is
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

            // Without a vehicle only the base opportunity and customer properties are sent, since
            // no event type property is added in this class.
            if(Vehicle != null)
            {
                // App Center keys use a Vehicle prefix, e.g. VehicleMake, while Amplitude below
                // uses the shorter Make and so on; both send the same values.
                if (platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
                {
                    AnalyticsHelper.AddProp(props, "VehicleId", GetVehicleId().ToString());
                    AnalyticsHelper.AddProp(props, "VIN", Vehicle.Vin);
                    AnalyticsHelper.AddProp(props, "VehicleYear", Vehicle.VehicleYear?.ToString());
                    AnalyticsHelper.AddProp(props, "VehicleMake", Vehicle.VehicleMake);
                    AnalyticsHelper.AddProp(props, "VehicleModel", Vehicle.VehicleModel);
                    AnalyticsHelper.AddProp(props, "VehicleTrim", Vehicle.VehicleTrim);
                    AnalyticsHelper.AddProp(props, "VehicleClass", Vehicle.Class.ToString());
                }

                // Same values as the App Center branch under shorter keys; VehicleId and VIN are
                // the keys both platforms share.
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
            Started,
            Completed,
            Failed
        }
    }
}
