/*
 * Builds a StartDate/EndDate query string with each date in yyyy-MM-ddTHH:mm:ss form; a null date
 * formats as empty text, leaving that value blank.
 */
using System;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class AppraisalLogQuery : IQuery
    {
        public DateTime? StartDate;
        public DateTime? EndDate;

        public string BuildUrl()
        {
            return "?StartDate=" + string.Format("{0:yyyy-MM-ddTHH:mm:ss}", StartDate) + 
                "&EndDate=" + string.Format("{0:yyyy-MM-ddTHH:mm:ss}", EndDate);
        }
    }
}
