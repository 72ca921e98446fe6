/*
 * Builds a path of person id then worksheet name, e.g. "/10/Equity". A null name leaves a trailing
 * slash.
 */
using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;

namespace RalvaRio.Core.Queries
{
	public class ServiceEquityWorksheetQuery : IQuery
	{
		public string WorksheetName { get; set; }
		public int PersonId { get; set; }

		public string BuildUrl()
		{
			return string.Format("/{0}/{1}", PersonId, WorksheetName);
		}
	}
}
