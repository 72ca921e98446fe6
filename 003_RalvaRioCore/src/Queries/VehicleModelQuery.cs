/*
 * Builds a model lookup query from the year and the make id. A null make leaves "makeID=" empty,
 * and page number and pull are not sent.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class VehicleModelQuery : IQuery
	{
		public int? Make { get; set; }
		public string Year { get; set; }
		public int PageNumber { get; set; }
		public int Pull { get; set; }

		public string BuildUrl()
		{
			string url = "?year=" + Year
				+ "&makeID=" + Make.ToString();

			return url;

		}
	}
}
