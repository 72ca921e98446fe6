/*
 * Builds a query string covering whole days: the start date is pinned to 00:00:00 and the end date
 * to 23:59:59, whatever times the properties hold.
 */
namespace Briretec.Mobile.Modules.Home.Queries
{
    using RalvaRio.Util.Models;
    using System;

    public class AppointmentQuery : IQuery
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public long StatisticsType { get; set; }

        public string BuildUrl()
        {
            return $"?startDate={StartDate:yyyy-MM-ddT00:00:00}&endDate={EndDate:yyyy-MM-ddT23:59:59}";
        }
    }
}
