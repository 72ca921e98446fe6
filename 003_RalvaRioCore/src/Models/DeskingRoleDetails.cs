/*
 * Three desking permission flags for a user, marked JsonObject so Newtonsoft.Json serializes the
 * class as an object.
 */
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    [JsonObject]
    public class DeskingRoleDetails
    {
        public bool Company1User { get; set; }
        public bool SalesPersonCanQuote { get; set; }
        public bool IsDeskManager { get; set; }
    }
}
