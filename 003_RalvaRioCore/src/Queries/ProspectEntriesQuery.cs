/*
 * Builds a start and end date query string, with each date formatted as yyyy-MM-ddTHH:mm:ss and
 * carrying no time zone offset.
 */
using System;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
	public class ProspectEntriesQuery : IQuery
	{
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public string BuildUrl()
		{
			string url = "?start=" + string.Format("{0:yyyy-MM-ddTHH:mm:ss}", StartDate) + " &end=" + string.Format("{0:yyyy-MM-ddTHH:mm:ss}", EndDate);
			return url;
		}
	}
}
