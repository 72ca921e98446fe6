/*
 * Builds the path segment "/<optionID>". A null optionID leaves just "/".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class KBBQuery : IQuery
    {
        public string optionID { get; set; }

        public string BuildUrl()
        {
            string url = "";
            url = url + "/" + this.optionID;
            return url;
        }
    }
}
