/*
 * Builds a path from the method's enum name and adds the quote id for Get; Get with quote 12 gives
 * "/Get?quoteId=12".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class QuoteHistoryQuery : IQuery
    {
        public enum Methods
        {
            Get = 0
        }

        public Methods Method { get; set; }
        public int QuoteId { get; set; }

        public string BuildUrl()
        {
            var url = $"/{Method }";

            if (Method == Methods.Get)
            {

                url = $"{url}?quoteId={QuoteId}";
            }

            return url;

        }
    }
}
