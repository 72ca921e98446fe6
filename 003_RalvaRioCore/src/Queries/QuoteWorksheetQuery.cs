/*
 * Builds a query string of opportunity id, worksheet name and quote id, e.g.
 * "?opportunityId=3&worksheetName=Lease&quoteId=8". The name is appended as given, and a null name
 * leaves it empty.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
	public class QuoteWorksheetQuery : IQuery
	{
		public string WorksheetName { get; set; }
		public int OpportunityId { get; set; }
		public int QuoteId { get; set; }

		public string BuildUrl()
		{
			string url = "?opportunityId=" + OpportunityId.ToString()
				+ "&worksheetName=" + WorksheetName
				+ "&quoteId=" + QuoteId.ToString();

			return url;
		}
	}
}
