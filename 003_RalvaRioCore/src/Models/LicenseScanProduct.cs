/*
 * Describes scanner products, each with an id and a string-keyed credential map, plus a flag
 * saying whether scanning is allowed.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class LicenseScanProducts
    {
        public List<LicenseScanProduct> ScanProducts { get; set; }

        public bool CanScan { get; set; }
    }

    public class LicenseScanProduct
    {
        public int Id { get; set; }
        public string ScannerProduct { get; set; }
        public Dictionary<string, string> Credentials { get; set;  }
    }

}
