// Stand-in for Xamarin.Essentials.SecureStorage: the device's secure storage, kept between runs in the device's
// storage (a folder under the temporary folder), as Android keeps the app's shared preferences.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static readonly string storeFile = Path.Combine(Path.GetTempPath(), "android-device", "shared_prefs", "xamarinessentials.json");
        private static readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>(
            File.Exists(storeFile) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(storeFile)) : new Dictionary<string, string>());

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
            Save();
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            var removed = values.TryRemove(key, out _);
            Save();
            return removed;
        }

        private static void Save()
        {
            lock (values)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(storeFile));
                // Values are written as plain JSON text, unlike Essentials on Android, which
                // encrypts each value with an Android keystore key before putting it in shared
                // preferences.
                File.WriteAllText(storeFile, JsonSerializer.Serialize(values));
            }
        }
    }
}
