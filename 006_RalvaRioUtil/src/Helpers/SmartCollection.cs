using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;

namespace RalvaRio.Util.Helpers
{
    /// <summary>
    /// An observable list that takes many items at once and tells its views once, with a Reset,
    /// rather than once per item.
    /// </summary>
    public class SmartCollection<T> : ObservableCollection<T>, IDisposable
    {
        public SmartCollection()
        {
        }

        public SmartCollection(IEnumerable<T> items) : base(items ?? Enumerable.Empty<T>())
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            CheckReentrancy();
            foreach (var item in items ?? Enumerable.Empty<T>())
                Items.Add(item);
            RaiseReset();
        }

        public void InsertRange(int index, IEnumerable<T> items)
        {
            CheckReentrancy();
            foreach (var item in items ?? Enumerable.Empty<T>())
                Items.Insert(index++, item);
            RaiseReset();
        }

        /// <summary>
        /// Replaces the contents with the items. They are read before the list is cleared, so a
        /// query over this list itself may be passed; null leaves the list empty.
        /// </summary>
        public void Reset(IEnumerable<T> items)
        {
            CheckReentrancy();
            var newItems = items?.ToList() ?? new List<T>();
            Items.Clear();
            foreach (var item in newItems)
                Items.Add(item);
            RaiseReset();
        }

        /// <summary>Disposes the items that can be disposed and empties the list.</summary>
        public void Dispose()
        {
            ListHelper.Dispose(this);
        }

        private void RaiseReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
