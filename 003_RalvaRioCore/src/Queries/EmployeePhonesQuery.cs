/*
 * Builds "?companyId=N&userId=M". The employee id is sent under the parameter name userId.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class EmployeePhonesQuery : IQuery
    {
        public int CompanyId { get; set; }
        public int EmployeeId { get; set; }

        public string BuildUrl()
        {
            string url;
            url = "?companyId=" + CompanyId.ToString();
            url += "&userId=" + EmployeeId.ToString();

            return url;
        }
    }
}
