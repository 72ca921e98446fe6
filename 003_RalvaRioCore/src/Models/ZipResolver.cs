/*
 * Holds the county, state, city and zip code that describe one zip code location.
 */
#region NameSpace/Usings
using Newtonsoft.Json;
using System.Net.Http;
#endregion

namespace RalvaRio.Core.Models
{
	public class ZipResolver
	{
		public string County { get; set; }
		public string State { get; set; }
		public string City { get; set; }
		public string Zip { get; set; }
	}
}
