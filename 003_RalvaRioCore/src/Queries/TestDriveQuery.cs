/*
 * Builds a query string from the opportunity id and the sought vehicle id, e.g.
 * "?opportunityId=2&vehicleSoughtId=6", with both always present.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
	public class TestDriveQuery : IQuery
	{
		public int OpportunityId { get; set; }
		public int VehicleSoughtId { get; set; }

		public string BuildUrl()
		{
			return string.Format("?opportunityId={0}&vehicleSoughtId={1}", OpportunityId, VehicleSoughtId);
		}
	}

}
