using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;

using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class TextMessageTokenQuery : IQuery
	{
		//Each parameter must be appended as a url query string because HTTPGets use query strings instead of bodies
		public int CompanyId { get; set; }
		public int ChildCompanyId { get; set; }
		public int UserId { get; set; }
		public string CustomerId { get; set; }
		public string CustomerPhoneNumber { get; set; }
		public int DaysToExpire { get; set; }
		public int PageNumber { get; set; }
		public int Pull { get; set; }

		/// <summary>
		/// CustomerId is appended as given and CustomerPhoneNumber is url-escaped; PageNumber and Pull are not
		/// sent.
		/// </summary>
		public string BuildUrl()
		{
			string url = "?companyId=" + CompanyId.ToString() + "&childCompanyId=" + ChildCompanyId.ToString() + "&userId=" + UserId.ToString() + "&customerId=" + CustomerId + "&customerPhoneNumber=" + Uri.EscapeDataString(CustomerPhoneNumber ?? string.Empty) + "&daysToExpire=" + DaysToExpire.ToString();
			return url;
		}
	}
}
