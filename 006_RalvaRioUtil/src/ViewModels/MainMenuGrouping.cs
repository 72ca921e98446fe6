using System.Collections.Generic;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Util.ViewModels
{
    /// <summary>
    /// One category of the side menu. Every group but the last is drawn with a separator below it.
    /// </summary>
    public class MainMenuGrouping<K, T>
    {
        public Grouping<K, T> Grouping { get; }
        public bool HasSeparator { get; set; } = true;
        public bool HasVisibleItems { get; set; }

        public MainMenuGrouping(K key, List<T> items)
        {
            Grouping = new Grouping<K, T>(key, items);
        }
    }
}
