/*
 * Builds a query string holding only the vehicle id; vehicle 14 gives "?vehicleId=14".
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;

using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class VehicleInventoryPhotoQuery : IQuery
	{
		public int VehicleId { get; set; }

		public string BuildUrl()
		{
			string url = "?vehicleId=" + VehicleId.ToString();

			return url;
		}
	}
}
