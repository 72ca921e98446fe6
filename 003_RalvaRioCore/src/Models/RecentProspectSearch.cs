/*
 * Asks for recent prospects of one user between start and end dates.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class RecentProspectSearch
    {
        public int UserId { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
