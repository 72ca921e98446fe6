// Stand-in for Akavache's JsonSerializationMixin: the extension that inserts many objects at once.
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
    }
}
