/*
 * Titled option entries grouped under a category name. Both classes are plain property bags, and
 * the option list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class VehicleOption
    {
        public string Title { get; set; }
        public string Data { get; set; }
        public VehicleOption() { }
    }

	public class VehicleOptionCategory
    {
        public string Category { get; set; }
        public List<VehicleOption> VehicleOptions { get; set; }
        public VehicleOptionCategory() { }
    }
}
