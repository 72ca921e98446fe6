/*
 * Collects a test drive's identifiers, start and end times, speed and distance figures, and its
 * list of route points, serialized through Json.NET. The start and end coordinates and the double
 * variants of the speed and distance figures are ignored by the serializer, so only the integer
 * speeds and DistanceTraveled travel in JSON. Dispose hands the route list to a helper and then
 * drops the reference.
 */
using System;
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    [JsonObject]
    public class TestDriveSummary : IDisposable
    {
        #region "properties"
        [JsonProperty]
        public int TestDriveId { get; set; }
        [JsonProperty]
        public int CustomerId { get; set; }
        [JsonProperty]
        public int VehicleSoughtId { get; set; }
        [JsonProperty]
        public long OpportunityId { get; set; }
        [JsonProperty]
        public DateTime? StartTime { get; set; }
        [JsonProperty]
        public DateTime? EndTime { get; set; }
        [JsonIgnore]
        public double? StartLongitude { get; set; }
        [JsonIgnore]
        public double? StartLatitude { get; set; }
        [JsonIgnore]
        public double? EndLongitude { get; set; }
        [JsonIgnore]
        public double? EndLatitude { get; set; }

        [JsonProperty]
        public int AvgSpeed { get; set; }
        [JsonProperty]
        public int MaxSpeed { get; set; }
        [JsonProperty]
        public double DistanceTraveled { get; set; }

        [JsonIgnore]
        public double AvgSpeedDouble { get; set; }
        [JsonIgnore]
        public double MaxSpeedDouble { get; set; }
        [JsonIgnore]
        public double DistanceTraveledDouble { get; set; }
        [JsonProperty]
        public bool IsActive { get; set; }

        /// <summary>
        /// The list serializes under the JSON name TestDriveRoute rather than Route.
        /// </summary>
        [JsonProperty("TestDriveRoute")]
        public List<TestDriveRoute> Route { get; set; }
        #endregion "properties"

        #region "constructors and destructors"
        public TestDriveSummary()
        {
            // Starting with an empty list lets callers add points without a null check; Dispose
            // later sets Route to null.
            this.Route = new List<TestDriveRoute>();
        }
        #endregion "constructors and destructors"

        #region "event handlers"
        #endregion "event handlers"

        #region "public methods"
        #endregion "public methods"

        #region "private methods"
        #endregion "private methods"

        #region "helpers and misc"
        public void Dispose()
        {
            // Because the first Dispose nulls Route, this check makes a second call skip the
            // helper.
            if (this.Route != null)
            {
                ListHelper.Dispose(this.Route);
            }
            this.Route = null;
        }
        #endregion "helpers and misc"
    }
}
