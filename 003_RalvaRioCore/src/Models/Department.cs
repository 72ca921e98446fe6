/*
 * A department record with active and up-queue flags; through ILogItem its Name is the value
 * written to logs.
 */
using RalvaRio.Util.ClassInterfaces.Logging;

namespace RalvaRio.Core.Models
{
    public class Department : ILogItem
    {
        public int id { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public bool IsUpQueue { get; set; }

        public string LogValue => Name;
    }
}
