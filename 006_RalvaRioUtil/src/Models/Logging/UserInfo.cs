/*
 * Plain snapshot of the signed-in user and company, used by the logging models.
 */
namespace RalvaRio.Util.Models.Logging {
    public class UserInfo {
        /// <summary>
        /// UserLoggingInfo treats a UserId of zero or less as no user and then logs no user
        /// properties.
        /// </summary>
        public int UserId {
            get; set;
        }
        public string FullName {
            get; set;
        }
        public string SessionId {
            get; set;
        }
        public int CompanyId {
            get; set;
        }
        public string CompanyName {
            get; set;
        }
        public int ChildCompanyId {
            get; set;
        }
        public bool IsLoggedIn {
            get; set;
        }
        public bool HasPremium {
            get; set;
        }
    }
}
