using System;
using System.Collections.Generic;

namespace RalvaRio.Util.Helpers
{
    /// <summary>Releases lists and arrays a page model or model no longer needs.</summary>
    public static class ListHelper
    {
        /// <summary>Disposes the items that can be disposed, then empties the list; null is ignored.</summary>
        public static void Dispose<T>(this ICollection<T> items)
        {
            if (items == null || items.IsReadOnly)
                return;
            foreach (var item in items)
                (item as IDisposable)?.Dispose();
            items.Clear();
        }
    }

    public static class ArrayHelper
    {
        /// <summary>Clears the array's contents and drops the reference to it.</summary>
        public static void Dispose<T>(ref T[] array)
        {
            if (array != null)
                Array.Clear(array, 0, array.Length);
            array = null;
        }
    }

    /// <summary>The helpers of UtilsHelper in the extension form the callers write them in.</summary>
    public static class UtilsExtensions
    {
        public static T DeepClone<T>(this T value) => UtilsHelper.DeepClone(value);

        public static string DigitsOnly(this string text) => UtilsHelper.StringUtility.DigitsOnly(text);

        public static string HtmlMarkupOnly(this string value, bool removeStyleSheets = false) => UtilsHelper.StringUtility.HtmlMarkupOnly(value, removeStyleSheets);

        public static UtilsHelper.StringUtility.Base64ConversionResult ToBase64(this string value) => UtilsHelper.StringUtility.ToBase64(value);

        public static string Base64UrlEncode(this string url) => UtilsHelper.UriUtils.Base64UrlEncode(url);
    }
}
