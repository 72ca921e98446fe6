using RalvaRio.Util.Models;


namespace RalvaRio.Core.Queries
{
    /// <summary>
    /// Class used to connect to the end point Click To Call
    /// </summary>
    public class ClickToCallQuery : IQuery
    {
        /// <remarks/>
        public string CustomerPhonenumber { get; set; }
        /// <remarks/>
        public string AgentPhonenumber { get; set; }
        /// <remarks/>
        public int PersonId { get; set; }
        /// <remarks/>
        public int? DealId { get; set; }
        /// <remarks/>
        public int TaskId { get; set; }
        /// <remarks/>
        public bool BypassDNC { get; set; }
        /// <remarks/>
        public bool ForcePhoneCall { get; set; }
        /// <remarks/>
        public bool HasAutoAttendant { get; set; }
        /// <remarks/>
        public int PageNumber { get; set; }


        public string BuildUrl()
        {
            // The phone numbers are escaped before being appended, so a "+" or "&" in them is
            // sent as data. A null DealId is sent as the literal text "null".
            // PageNumber is never sent.
            return "?customerPhoneNumber=" + System.Uri.EscapeDataString(CustomerPhonenumber ?? string.Empty) +
                "&agentPhonenumber=" + System.Uri.EscapeDataString(AgentPhonenumber ?? string.Empty) +
                "&personId=" + PersonId.ToString() +
                "&dealId=" + (DealId == null ? "null" : DealId.ToString()) +
                "&taskId=" + TaskId.ToString() +
                "&BypassDNC=" + BypassDNC.ToString() +
                "&ForcePhoneCall=" + ForcePhoneCall.ToString() +
                "&hasAutoAttendant=" + HasAutoAttendant.ToString();
        }
    }
}
