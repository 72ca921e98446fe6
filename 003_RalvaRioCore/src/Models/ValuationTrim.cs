using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A trim of a book valuation, with its values by category and its equipment.
    /// </summary>
    public class ValuationTrim
    {
        public string Trim { get; set; }
        public bool Selected { get; set; }
        public List<VehicleValuation> Values { get; set; }
        public List<Equipment> Equipment { get; set; }
    }
}
