/*
 * Builds "/id" followed by companyId, childCompanyId and activityId parameters. For example, id 5,
 * company 1, child 2 and a null ActivityId give "/5?companyId=1&childCompanyId=2&activityId=".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class EmailBodyQuery : IQuery
    {
        public long id { get; set; }
        public long? ActivityId { get; set; }
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }

        public string BuildUrl()
        {
            string url = "";

            url = "/" + this.id.ToString();

            url = url + "?companyId=" + this.CompanyId.ToString();
            url = url + "&childCompanyId=" + this.ChildCompanyId.ToString();
            url = url + "&activityId=" + this.ActivityId.ToString();

            return url;
        }
    }

}
