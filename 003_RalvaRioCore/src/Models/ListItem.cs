/*
 * Holds named, sortable list entries, plus fixed type ids for several kinds of list.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalvaRio.Core.Models
{
    public class ListItemList
    {
        public List<ListItem> Items { get; set; }

        /// <summary>
        /// Builds a new list ordered by SortOrder on every read and returns null when Items is
        /// null; OrderBy is stable, so entries with equal SortOrder keep their original order.
        /// </summary>
        public List<ListItem> SortedItems
        {
            get => Items?.OrderBy(i => i.SortOrder).ToList();
        }
    }

    public class ListItem
    {
        public struct TypeIds
        {
            public const int Region = 8;
            public const int Education = 9;
            public const int MaritalStatus = 10;
            public const int Hobby = 14;
            public const int Language = 294;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }

        public string DisplayText => this.Name;
    }
}
