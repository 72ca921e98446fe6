/*
 * A lender id and name; the name doubles as display text and as the logged value.
 */
using RalvaRio.Util.ClassInterfaces.Logging;

namespace RalvaRio.Core.Models.LiteQuote
{
    public class Lender : ILogItem
    {
        // Properties
        public int LenderId { get; set; }

        public string LenderName { get; set; }

        public string DisplayText => LenderName;

        public string LogValue => LenderName;
    }
}
