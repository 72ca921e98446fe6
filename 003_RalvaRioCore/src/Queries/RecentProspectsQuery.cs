using System;
using System.Globalization;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class RecentProspectsQuery : IQuery
	{
		public int UserId { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }

		public string BuildUrl()
		{
			// Dates use DateTime.ToString with the invariant culture, so the format does not
			// vary with device settings, and are escaped for the query string.
			string url = "/" + UserId.ToString(CultureInfo.InvariantCulture) + "?startDate=" + Uri.EscapeDataString(StartDate.ToString(CultureInfo.InvariantCulture)) + "&endDate=" + Uri.EscapeDataString(EndDate.ToString(CultureInfo.InvariantCulture));
			return url;
		}
	}
}
