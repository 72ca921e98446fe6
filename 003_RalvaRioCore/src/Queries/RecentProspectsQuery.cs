using System;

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
			// Dates use DateTime.ToString with the current culture, so the format varies with
			// device settings.
			string url = "/" + UserId.ToString() + "?startDate=" + StartDate.ToString() + "&endDate=" + EndDate.ToString();
			return url;
		}
	}
}
