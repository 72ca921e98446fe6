// Stand-in for Xamarin.Essentials.SecureStorage: the device's key store, kept in memory for the
// life of the process.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

        public static Task<string> GetAsync(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));

            return Task.FromResult(values.TryGetValue(key, out var value) ? value : null);
        }

        public static Task SetAsync(string key, string value)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            values[key] = value;
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            return values.TryRemove(key, out _);
        }
    }
}
