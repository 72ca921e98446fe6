/*
 * Builds a photo query string from the company, child company, trade-in and photo ids; Order is
 * not sent.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class VehiclePhotoQuery : IQuery
	{
		public int CompanyId { get; set; }
		public int ChildCompanyId { get; set; }
		public int TradeInId { get; set; }
		public long PhotoId { get; set; }
		public int Order { get; set; }

		public string BuildUrl()
		{
			// Companies 1 and 2, trade-in 3 and photo 4 give
			// "?companyId=1&childCompanyId=2&TradeInId=3&PhotoId=4".
			string url = "?companyId=" + CompanyId.ToString()
				+ "&childCompanyId=" + ChildCompanyId.ToString()
				+ "&TradeInId=" + TradeInId.ToString()
				+ "&PhotoId=" + PhotoId;
			return url;
		}

	}
}
