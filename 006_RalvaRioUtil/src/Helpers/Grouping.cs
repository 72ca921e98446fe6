using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RalvaRio.Util.Helpers
{
    /// <summary>A list's items under one heading, as grouped list views bind them.</summary>
    public class Grouping<K, T> : ObservableCollection<T>
    {
        public K Key { get; }

        public Grouping(K key, IEnumerable<T> items) : base(items ?? new List<T>())
        {
            Key = key;
        }

        public int RemoveAll(Predicate<T> match)
        {
            var removed = this.Where(item => match(item)).ToList();
            foreach (var item in removed)
                Remove(item);
            return removed.Count;
        }
    }

    /// <summary>A group whose items the view shows or hides as the user expands or collapses it.</summary>
    public class ExpandableGrouping<K, T> : INotifyPropertyChanged
    {
        private bool isExpanded;

        public event PropertyChangedEventHandler PropertyChanged;

        public Grouping<K, T> Grouping { get; }

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExpanded)));
            }
        }

        public ExpandableGrouping(K key, IEnumerable<T> items, bool isExpanded)
        {
            Grouping = new Grouping<K, T>(key, items);
            this.isExpanded = isExpanded;
        }
    }
}
