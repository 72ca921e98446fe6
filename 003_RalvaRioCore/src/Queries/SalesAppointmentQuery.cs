/*
 * Builds an appointment query string from a status and start and end dates. Each date is formatted
 * as yyyy-MM-ddTHH:mm:ss with no offset, and the status is appended as given.
 */
using System;

using RalvaRio.Util.Models;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using System.Net.Http;

namespace RalvaRio.Core.Queries
{
	/// <summary>
	/// Declared with no access modifier, so the class is internal to its assembly. Page number and
	/// pull are not sent.
	/// </summary>
	class SalesAppointmentQuery : IQuery
	{
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public string AppointmentStatus { get; set; }
		public int PageNumber { get; set; }
		public int Pull { get; set; }
        

        public string BuildUrl()
		{
			string url = "?AppointmentStatus=" + AppointmentStatus + "&StartDate=" + string.Format("{0:yyyy-MM-ddTHH:mm:ss}", StartDate) + "&EndDate=" + string.Format("{0:yyyy-MM-ddTHH:mm:ss}", EndDate);

			return url;
		}
	}
}
