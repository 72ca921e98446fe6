/*
 * Integer max helpers over a sequence that return a fallback instead of throwing when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalvaRio.Util.Extensions
{
    public static class EnumerableExtensions
    {
        public static int MaxOrDefault<T>(this IEnumerable<T> enumeration, Func<T, int> selector, int defaultValue)
        {
            // Enumerable.Max throws on an empty sequence, so the Any check returns defaultValue
            // first.
            return !enumeration.Any() ? defaultValue : enumeration.Max(selector);
        }

        public static int Increment<T>(this IEnumerable<T> enumeration, Func<T, int> selector, int seedValue = 0)
        {
            // Gives the next id after the largest one. For example, selected values 3 and 7 give
            // 8, and an empty sequence gives seedValue.
            return !enumeration.Any() ? seedValue : enumeration.Max(selector) + 1;
        }


    }
}
