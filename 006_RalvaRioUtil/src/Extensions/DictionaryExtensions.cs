using System.Collections.Generic;

namespace RalvaRio.Util.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Removes from the dictionary each key that the given entries hold.
        /// </summary>
        public static void RemoveRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> entries)
        {
            foreach (var entry in entries)
            {
                dictionary.Remove(entry.Key);
            }
        }
    }
}
