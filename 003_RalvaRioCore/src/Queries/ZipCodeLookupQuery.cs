/*
 * Builds "?zipCode=" plus the zip, unescaped.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class ZipCodeLookupQuery : IQuery
    {
        public string Zip { get; set; }
        public string BuildUrl()
        {
            return "?zipCode=" + Zip;
        }
    }
}
