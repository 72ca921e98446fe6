/*
 * Records one point on a test drive's route: its time, longitude, latitude and active flag, tied
 * to its drive through TestdriveId.
 */
using System;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    [JsonObject]
    public class TestDriveRoute
    {
        #region "properties"
        [JsonProperty]
        public int Id { get; set; } = 0;
        [JsonProperty]
        public int TestdriveId { get; set; }
        [JsonProperty]
        public DateTime TimeStamp { get; set; }
        [JsonProperty]
        public double Longitude { get; set; }
        [JsonProperty]
        public double Latitude { get; set; }
        [JsonProperty]
        public bool IsActive { get; set; }

        /// <summary>
        /// Json.NET skips Speed both ways, so it never appears in serialized points and stays zero
        /// after deserialization unless code sets it.
        /// </summary>
        [JsonIgnore]
        public int Speed { get; set; }
        #endregion "properties"

        #region "constructors and destructors"
        #endregion "constructors and destructors"

        #region "event handlers"
        #endregion "event handlers"

        #region "public methods"
        #endregion "public methods"

        #region "private methods"
        #endregion "private methods"

        #region "helpers and misc"
        #endregion "helpers and misc"
    }
}
