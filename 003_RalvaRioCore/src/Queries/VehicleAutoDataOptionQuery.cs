/*
 * Builds a vehicle option path chosen by method: by acode, by brochure, or by vehicle and acode.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;

using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class VehicleAutoDataOptionQuery : IQuery
	{
		public enum Methods
		{
			ByAcode = 0,
			ByBrochure = 1,
			ByVehicle = 2
		}

		public Methods Method { get; set; }
		public string Acode { get; set; }
		public int? VehicleId { get; set; }

		public string BuildUrl()
		{
			// This stays null for an enum value outside the three cases, so BuildUrl then returns
			// null.
			string parms = null;

			if (Method == Methods.ByAcode)
			{
				parms = "/ByAcode/" + Acode;
			}
			else if (Method == Methods.ByBrochure)
			{
				parms = "/ByBrochure";
			}
			else if (Method == Methods.ByVehicle)
			{
				// Vehicle 9 with acode X gives "/Vehicle/9/Acode/X". A null VehicleId formats as
				// empty, giving "/Vehicle//Acode/X".
				parms = string.Format("/Vehicle/{0}/Acode/{1}", VehicleId, Acode);
			}
			return parms;
		}
	}
}
