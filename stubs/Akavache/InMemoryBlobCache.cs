// Stand-in for Akavache's in-memory blob cache: each object is kept as JSON under its type and key,
// so a reader gets its own copy, as from Akavache's serialized store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;

namespace Akavache
{
    public class InMemoryBlobCache : IBlobCache
    {
        private readonly Dictionary<(Type type, string key), string> entries = new Dictionary<(Type type, string key), string>();

        public IObservable<Unit> InsertObject<T>(string key, T value)
        {
            if (key == null)
                return Observable.Throw<Unit>(new ArgumentNullException(nameof(key)));

            var json = JsonConvert.SerializeObject(value);
            lock (entries)
            {
                // An entry is keyed by type and key in this stub, so one key can hold an object of
                // each type; Akavache keeps one entry per key, which a later insert of any type
                // replaces.
                entries[(typeof(T), key)] = json;
            }
            return Observable.Return(Unit.Default);
        }

        public IObservable<T> GetObject<T>(string key)
        {
            string json;
            lock (entries)
            {
                if (key == null || !entries.TryGetValue((typeof(T), key), out json))
                    return Observable.Throw<T>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."));
            }
            return Observable.Return(JsonConvert.DeserializeObject<T>(json));
        }

        public IObservable<IEnumerable<T>> GetAllObjects<T>()
        {
            List<string> values;
            lock (entries)
            {
                values = entries.Where(entry => entry.Key.type == typeof(T)).Select(entry => entry.Value).ToList();
            }
            return Observable.Return(values.Select(JsonConvert.DeserializeObject<T>).ToList().AsEnumerable());
        }

        public IObservable<IEnumerable<string>> GetAllKeys()
        {
            List<string> keys;
            lock (entries)
            {
                keys = entries.Keys.Select(key => key.key).Distinct().ToList();
            }
            return Observable.Return(keys.AsEnumerable());
        }

        public IObservable<Unit> InvalidateAllObjects<T>()
        {
            lock (entries)
            {
                foreach (var key in entries.Keys.Where(key => key.type == typeof(T)).ToList())
                    entries.Remove(key);
            }
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> InvalidateAll()
        {
            lock (entries)
            {
                entries.Clear();
            }
            return Observable.Return(Unit.Default);
        }
    }
}
