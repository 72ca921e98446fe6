/*
 * Builds a query string from the opportunity id, the selected payment and an escaped version date.
 */
using System;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    public class QuoteNegotiationQuoteQuery : IQuery
    {

        public int OpportunityId { get; set; }
        public int SelectedPayment { get; set; }
        public DateTime? VersionDate { get; set; }
        
        public string BuildUrl()
        {
            // The format uses a seven-digit fraction plus the K offset. A null VersionDate formats
            // as an empty string, so versionDate is then sent empty. EscapeDataString turns ':'
            // into %3A and '+' into %2B.
            string versionDate = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffffK}", VersionDate);
            string url = "?opptyId=" + OpportunityId.ToString()
                + "&selectedPayment=" 
                + SelectedPayment.ToString()
                + "&versionDate=" + Uri.EscapeDataString(versionDate);
                
            return url;
        }
    }
}
