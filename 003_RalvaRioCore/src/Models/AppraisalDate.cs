/*
 * Pairs a display name with a start and an end date; the only constructor requires all three, so
 * no instance exists without them.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class AppraisalDate
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string DisplayName { get; set; }

        public AppraisalDate(string DisplayName, DateTime StartDate, DateTime EndDate)
        {
            this.DisplayName = DisplayName;
            this.StartDate = StartDate;
            this.EndDate = EndDate;
        }
    }
}
