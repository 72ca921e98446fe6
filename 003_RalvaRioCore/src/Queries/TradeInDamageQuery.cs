/*
 * Builds a query string holding only the trade-in id, e.g. "?TradeInId=11", with the parameter
 * name capitalised as written.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;

using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
    public class TradeInDamageQuery : IQuery
    {
        public int TradeInId { get; set; }

        public string BuildUrl()
        {
            string url = "?TradeInId=" + TradeInId.ToString();
            return url;
        }
    }
}
