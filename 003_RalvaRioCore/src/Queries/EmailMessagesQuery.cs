using System;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class EmailMessagesQuery : IQuery
    {
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public int? MessageId { get; set; }
        /// <summary>
        /// Always one year before the current local time at each read, so two builds can differ.
        /// </summary>
        public DateTime SinceDateString
        {
            get
            {
                return System.DateTime.Now.AddDays(-365);
            }
        }
        public bool? IncludeRead { get; set; }

        public string BuildUrl()
        {
            //for getting a specific email message, requires use the controllerplus route like: api/email/messages/123456
            //otherwise, just use the normal way to get a list of them
            string url = null;
            // A message id switches to the single-message form and ignores every other filter.
            if (MessageId.HasValue)
            {
                url = string.Format("?id={0}",MessageId);
            }
            else
            {
                url = "?companyId=" + this.CompanyId.ToString();
                url = url + "&childCompanyId=" + this.ChildCompanyId.ToString();
                // Round-trip "O" format keeps the local offset and fractional seconds.
                url = url + "&sinceDateString=" + Uri.EscapeDataString(this.SinceDateString.ToString("O"));
                // includeRead is sent only when set, as "True" or "False".
                if(IncludeRead.HasValue)
                    url = url + "&includeRead=" + this.IncludeRead.ToString();       
            }

            return url;
        }
    }
}
