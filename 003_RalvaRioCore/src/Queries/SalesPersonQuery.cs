/*
 * Builds a path from the salesperson id plus a photo flag; id 4 with photos gives
 * "/4?IncludePhotos=True".
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class SalesPersonQuery : IQuery
	{
		public int Id { get; set; }
		public bool IncludePhotos { get; set; }
		public string BuildUrl()
		{
			string url = "/" + Id.ToString() + "?IncludePhotos=" + IncludePhotos.ToString();
			return url;
		}
	}

}
