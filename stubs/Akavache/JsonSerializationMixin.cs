// Stand-in for Akavache's JsonSerializationMixin: the extensions that insert and read many objects at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;

namespace Akavache
{
    public static class JsonSerializationMixin
    {
        public static IObservable<Unit> InsertAllObjects<T>(this IBlobCache blobCache, IDictionary<string, T> keyValuePairs)
        {
            return keyValuePairs.Select(pair => blobCache.InsertObject(pair.Key, pair.Value)).Concat().LastOrDefaultAsync().Select(_ => Unit.Default);
        }

        // A key that holds no object of type T is left out of the result, as in Akavache.
        public static IObservable<IDictionary<string, T>> GetObjects<T>(this IBlobCache blobCache, IEnumerable<string> keys)
        {
            return keys.Select(key => blobCache.GetObject<T>(key).Select(value => new KeyValuePair<string, T>(key, value)).Catch<KeyValuePair<string, T>, KeyNotFoundException>(_ => Observable.Empty<KeyValuePair<string, T>>()))
                .Concat().ToList().Select(pairs => (IDictionary<string, T>)pairs.ToDictionary(pair => pair.Key, pair => pair.Value));
        }
    }
}
