using System.Collections.Generic;

namespace RalvaRio.Util.Helpers
{
    /// <summary>
    /// Builds the property dictionaries sent with analytics events. The analytics services take
    /// no empty values, so a property without a value is left out; a key given again is replaced.
    /// </summary>
    public static class AnalyticsHelper
    {
        public static void AddProp(this Dictionary<string, string> props, string key, string value)
        {
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
                return;
            props[key] = value;
        }

        public static void AddRange(this Dictionary<string, string> props, Dictionary<string, string> others)
        {
            foreach (var other in others)
                props.AddProp(other.Key, other.Value);
        }
    }
}
