/*
 * Builds a report path chosen by method. List gives "/List". AddFavorite and RemoveFavorite put
 * the report id under Favorites, so report 5 gives "/Favorites/Add/5".
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class ReportQuery : IQuery
	{
		public enum Methods
		{
			List = 0,
			AddFavorite,
			RemoveFavorite
		};

		public Methods Method { get; set; }
		public int ReportId { get; set; }

		public string BuildUrl()
		{
			// An enum value outside the three cases leaves just "/".
			string url = "/";
			switch (Method)
			{
				case Methods.List:
					url = string.Format("{0}{1}", url, Method);
					break;
				case Methods.AddFavorite:
					url = string.Format("{0}Favorites/Add/{1}", url, ReportId);
					break;
				case Methods.RemoveFavorite:
					url = string.Format("{0}Favorites/Remove/{1}", url, ReportId);
					break;

			}
			return url;
		}
	}
}
