using System;
using System.Globalization;
using RalvaRio.Util.Queries;

namespace RalvaRio.Core.Queries
{
    public class OrganizerQuery : BaseQuery
    {
        public DateTime SearchDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }


        public OrganizerQuery()
        {
            Endpoint = "Organizer";
        }

        public OrganizerQuery(DateTime StartDate, DateTime EndDate)
        {
            this.StartDate = StartDate;
            this.EndDate = EndDate;
            Endpoint = "Organizer";
        }

        /// <summary>
        /// A single day is sent as SearchDate; a range is sent as StartDate and EndDate. "d" is the
        /// invariant culture's short date pattern, so the text does not depend on the device culture.
        /// </summary>
        public string BuildUrl()
        {
            if (StartDate.Date.Equals(EndDate.Date))
                return Endpoint + "?SearchDate=" + Uri.EscapeDataString(StartDate.ToString("d", CultureInfo.InvariantCulture));
            else
                return Endpoint + "?StartDate=" + Uri.EscapeDataString(StartDate.ToString("d", CultureInfo.InvariantCulture)) + "&EndDate=" + Uri.EscapeDataString(EndDate.ToString("d", CultureInfo.InvariantCulture));
        }
    }
}
