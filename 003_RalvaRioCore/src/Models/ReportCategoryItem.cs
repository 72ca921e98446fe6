using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class ReportCategoryItem
    {
        // NOTE:  With the new categorized report structure, we need to implement a "Favorites" category to
        //      hold the user's favorite reports.  To do this in our "original" category structure, we need to add
        //      a category name and ID for the "Favorites" category, and any code that has to deal with categories
        //      needs to handle the "Favorites" category.
        public const string FAVS_CAT_NAME = "Favorites";
        /// <summary>
        /// -99 is negative so it cannot clash with a real category id.
        /// </summary>
        public const int FAVS_CAT_ID = -99;

        public string Category { get; set; }
        public List<ReportMenuItem> ReportList { get; set; }

        /// <summary>
        /// The match ignores case, so "favorites" also counts; null yields false.
        /// </summary>
        public static bool IsFavoritesCategory(string name)
        {
            return FAVS_CAT_NAME.Equals(name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true for any category other than the "Favorites" category.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsOriginalCategory(string name)
        {
            // The exact negation of IsFavoritesCategory, so null and any other name count as
            // original.
            return !FAVS_CAT_NAME.Equals(name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
