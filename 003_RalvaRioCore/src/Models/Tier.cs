/*
 * Names a tier for display and logging; DisplayText and LogValue both return Name, so all three
 * show the same text.
 */
using RalvaRio.Util.ClassInterfaces.Logging;

namespace RalvaRio.Core.Models
{
    public class Tier : ILogItem
    {
        #region "interface implementations"
        public int Id { get; set; }
        public string Name { get; set; }

        public string DisplayText { get { return this.Name; } }

        public string LogValue => this.Name;
        #endregion "interface implementations"
    }
}
