using RalvaRio.Util.Models;
using System;

namespace RalvaRio.Core.Queries
{
    public class DesklogEntriesQuery : IQuery
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public long? StatisticsType { get; set; }

        /// <summary>
        /// The "d" format follows the current culture, so the date text differs by device locale.
        /// </summary>
        public string BuildUrl()
        {
            string url;

            url = "?startDate=" + StartDate.ToString("d") + "&endDate=" + EndDate.ToString("d");
            url = url + "&statisticType=" + StatisticsType.ToString();

            return url;
        }
    }
}
