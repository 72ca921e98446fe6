/*
 * Data shapes for a nested JSON tree of vehicle options: each options entry holds a named list of
 * features, and each feature holds a list of option leaves with availability and pricing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    [JsonObject]
    public class VehicleDataOptions
    {
        /// <summary>
        /// Deserialization matches the JSON names Key and Value, not the C# property names, at both
        /// levels of the tree.
        /// </summary>
        [JsonProperty("Key")]
        public string Options { get; set; }
        [JsonProperty("Value")]
        public List<VehicleDataFeatures> Features { get; set; }
    }
    [JsonObject]
    public class VehicleDataFeatures
    {
        [JsonProperty("Key")]
        public string Feature { get; set; }
        [JsonProperty("Value")]
        public List<VehicleDataOption> VehicleDataOptions { get; set; }
    }

    /// <summary>
    /// Without attributes, these leaf properties bind by their own names.
    /// </summary>
    public class VehicleDataOption
    {
        public int id { get; set; }
        public string Group { get; set; }
        public string Title { get; set; }
        public string Data { get; set; }
        public string DatabaseKey { get; set; }
        public char Availability { get; set; }
        public decimal MSRP { get; set; }
        public decimal Invoice { get; set; }
    }
}
