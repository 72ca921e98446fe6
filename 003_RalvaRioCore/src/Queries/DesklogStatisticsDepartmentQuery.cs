/*
 * Builds "/ByDept/N" followed by start and end date parameters. The dates are written as
 * year-month-day, a literal T, then 24-hour hours, minutes and seconds, with no fractional seconds
 * or time zone.
 */
using RalvaRio.Util.Models;
using System;

namespace RalvaRio.Core.Queries
{
    public class DesklogStatisticsDepartmentQuery : IQuery
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int PageNumber { get; set; }
        public int DeptId { get; set; }

        public string BuildUrl()
        {
            string url;

            url = "/ByDept/" + DeptId.ToString();
            url += "?&startDate=" + String.Format("{0:yyyy-MM-ddTHH:mm:ss}", StartDate);
            url += "&endDate=" + String.Format("{0:yyyy-MM-ddTHH:mm:ss}", EndDate);

            return url;
        }
    }
}
