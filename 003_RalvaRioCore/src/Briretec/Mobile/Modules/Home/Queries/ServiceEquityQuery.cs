/*
 * Builds an optional date-range query; only when both dates are set does it produce
 * "?startDate=…&endDate=…" with invariant MM/dd/yyyy dates.
 */
namespace Briretec.Mobile.Modules.Home.Queries
{
    using RalvaRio.Util.Models;
    using System;

    public class ServiceEquityQuery : IQuery
    {
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string BuildUrl()
        {
            // If either date is null, the result is an empty string rather than a half-filled
            // range.
            var queryText = string.Empty;
            if (this.StartDate.HasValue && this.EndDate.HasValue)
            {
                queryText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "?startDate={0:d}&endDate={1:d}", this.StartDate.Value, this.EndDate.Value);
            }

            return queryText;
        }
    }
}
