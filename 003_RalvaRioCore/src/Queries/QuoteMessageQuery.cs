/*
 * Builds a query string carrying only the quote negotiation id, e.g. "?quoteNegotiationId=7". The
 * page, last-update and pull values are not sent.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class QuoteMessageQuery : IQuery
	{
		public int PageNumber { get; set; }
		public int QuoteNegotiationId { get; set; }
		public int? LastUpdateId { get; set; }
		public int Pull { get; set; }

		public string BuildUrl()
		{
			string url = "?quoteNegotiationId=" + QuoteNegotiationId.ToString();

			return url;
		}
	}
}
