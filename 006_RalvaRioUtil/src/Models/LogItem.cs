/*
 * Log entry holding a title, a message and their display colors.
 */
using System;
using Xamarin.Forms;

namespace RalvaRio.Util.Models
{
    public class LogItem
    {
        /// <summary>
        /// Read-only and stamped with local time once, when the item is constructed.
        /// </summary>
        public DateTime CreationTime { get; }
        public string Title { get; set; }
        public string Message { get; set; }
        public Color TitleColor { get; set; }
        public Color MessageColor { get; set; }

        public LogItem()
        {
            CreationTime = DateTime.Now;
        }
    }
}
