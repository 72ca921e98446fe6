using RalvaRio.Util.Models;
using System;
using System.Globalization;

namespace RalvaRio.Core.Queries
{
    public class DesklogEntriesQuery : IQuery
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public long? StatisticsType { get; set; }

        /// <summary>
        /// The "d" format uses the invariant culture, so the date text is the same on every device locale.
        /// </summary>
        public string BuildUrl()
        {
            string url;

            url = "?startDate=" + StartDate.ToString("d", CultureInfo.InvariantCulture) + "&endDate=" + EndDate.ToString("d", CultureInfo.InvariantCulture);
            url = url + "&statisticType=" + StatisticsType.ToString();

            return url;
        }
    }
}
