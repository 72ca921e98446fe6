/*
 * Builds the query string for company-wide desklog statistics from the company id, the child
 * company id, then start and end dates. The dates use the year-month-dayTHH:mm:ss pattern, with no
 * fraction or offset.
 */
using RalvaRio.Util.Models;
using System;

namespace RalvaRio.Core.Queries
{
    public class DesklogStatisticsFullQuery : IQuery
    {
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int PageNumber { get; set; }

        public string BuildUrl()
        {
            string url;

            url = "?companyId=" + CompanyId.ToString();
            url += "&childCompanyId=" + ChildCompanyId.ToString();
            url += "&startDate=" + String.Format("{0:yyyy-MM-ddTHH:mm:ss}", StartDate);
            url += "&endDate=" + String.Format("{0:yyyy-MM-ddTHH:mm:ss}", EndDate);

            return url;
        }
    }
}
