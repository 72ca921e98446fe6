// Stand-in for Akavache's IBlobCache: a cache of objects kept by key and type.
using System;
using System.Collections.Generic;
using System.Reactive;

namespace Akavache
{
    public interface IBlobCache
    {
        IObservable<Unit> InsertObject<T>(string key, T value);

        IObservable<T> GetObject<T>(string key);

        IObservable<IEnumerable<T>> GetAllObjects<T>();

        IObservable<IEnumerable<string>> GetAllKeys();

        IObservable<Unit> InvalidateAllObjects<T>();

        IObservable<Unit> InvalidateAll();
    }
}
