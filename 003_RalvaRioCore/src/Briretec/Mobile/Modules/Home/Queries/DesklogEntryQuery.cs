/*
 * Builds the desk log query string in invariant culture, so the "d" dates render as MM/dd/yyyy. A
 * nonzero DeptId adds a /byDept path segment.
 */
using System;
using RalvaRio.Util.Models;

namespace Briretec.Mobile.Modules.Home.Queries
{
    public class DesklogEntryQuery : IQuery
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public long StatisticsType { get; set; }

		public int DeptId { get; set; }

        public string BuildUrl()
        {
            // For example, DeptId 5 gives "/byDept/5?startDate=…", while DeptId 0 returns the
            // query for all departments.
            return this.DeptId != 0

                       // To get only one department:
                       ? FormattableString.Invariant($"/byDept/{this.DeptId}?startDate={this.StartDate:d}&endDate={this.EndDate:d}&statisticType={this.StatisticsType}")
                       : FormattableString.Invariant($"?startDate={this.StartDate:d}&endDate={this.EndDate:d}&statisticType={this.StatisticsType}");
        }
    }
}
