/*
 * Builds a manufacturer data request. A non-empty acode takes precedence and gives a "/ByAcode/"
 * path; otherwise the trim id is sent, e.g. "?trimId=21".
 */
using System;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;

using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	public class VehicleManufactureDataQuery : IQuery
	{
		public int TrimID { get; set; }
		public string Acode { get; set; }

		public VehicleManufactureDataQuery()
		{
		}

		public string BuildUrl()
		{
			if (!String.IsNullOrEmpty(Acode))
			{
				return "/ByAcode/" + Acode;
			}

			return "?trimId=" + TrimID.ToString();
		}
	}
}
