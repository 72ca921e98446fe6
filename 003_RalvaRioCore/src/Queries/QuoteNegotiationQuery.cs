/*
 * Builds a path of the deal id followed by a byDealId flag that is always true. Deal 42 gives
 * "/42/?byDealId=True". The page, version date and pull values are not sent.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class QuoteNegotiationQuery : IQuery
	{
		public int PageNumber { get; set; }
		public int DealId { get; set; }
		public DateTime VersionDate { get; set; }
		public bool ByDealId { get { return true; } }
		public int Pull { get; set; }

		public string BuildUrl()
		{
			string url = "/" + DealId.ToString() + "/?byDealId=" + ByDealId.ToString();

			return url;
		}
	}
}
