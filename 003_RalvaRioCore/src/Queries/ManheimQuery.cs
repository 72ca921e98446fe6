/*
 * Builds "?VIN=...&bodyStyle=..." from the VIN and body style, both as given.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class ManheimQuery : IQuery
    {
        public string VIN { get; set; }
        public string BodyStyle { get; set; }

        public string BuildUrl()
        {
            return "?VIN=" + this.VIN + "&bodyStyle=" + this.BodyStyle;
        }
    }
}
