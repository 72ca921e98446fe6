/*
 * Builds a make lookup query from the year and adds the vehicle class, formatted by its enum name,
 * when one is set. Page number and pull are not sent.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
	public class VehicleMakeQuery : IQuery
	{
		public string Year { get; set; }

		public BaseVehicle.VehicleClass? Class { get; set; }
		public int PageNumber { get; set; }
		public int Pull { get; set; }

		public string BuildUrl()
		{
			string url = "?year=" + Year;

			if (Class != null)
			{
				url = string.Format("{0}&vehicleClass={1}", url, Class.Value );
			}

			return url;
		}
	}
}
