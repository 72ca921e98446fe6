/*
 * Builds an optional query string from whichever worksheet filters are set, appending each as
 * "&name=value" and then turning the first "&" into "?".
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CompanyWorksheetsQuery : IQuery
    {
        public CompanyWorksheet.CategoryTypes? Category { get; set; } = null;
        public string FileName { get; set; } = null;
        public long? OpportunityId { get; set; } = null;
        public long? ActivityId { get; set; } = null;
        public string BuildUrl()
        {
            string url = string.Empty;
            // FileName and opportunity id are sent together, only when FileName is non-empty and
            // the id is positive; FileName is appended unescaped.
            if (!string.IsNullOrEmpty(FileName))
                if (OpportunityId != null && OpportunityId > 0)
                    url += "&opptyId=" + OpportunityId.ToString() + "&fileName=" + FileName;
            if (Category != null)
                url += "&worksheetCategory=" + ((int)Category).ToString();
            if (ActivityId != null)
                url += "&activityId=" + ActivityId.ToString();

            // With only ActivityId 5, "&activityId=5" becomes "?activityId=5"; with no filters the
            // result stays empty.
            if (url?.Length > 0)
                url = "?" + url.Substring(1, url.Length - 1);

            return url;
        }
    }
}
