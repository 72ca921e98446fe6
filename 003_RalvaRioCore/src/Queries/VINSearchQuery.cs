using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VINSearchQuery : IQuery
    {
        public string VIN { get; set; }
        
        /// <summary>
        /// VIN is concatenated without escaping; null gives "?VIN=".
        /// </summary>
        public string BuildUrl()
        {
            return "?VIN=" + VIN;
        }
    }
}
