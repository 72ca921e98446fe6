/*
 * A data holder for one equipment option with its selection flags and its list of valuations.
 */
namespace RalvaRio.Core.Models
{
    using System.Collections.Generic;

    public class Equipment
    {
        public string Description { get; set; }

        public string Code { get; set; }

        public string EquipmentType { get; set; }

        public bool Selected { get; set; }

        public bool Standard { get; set; }

        public bool Enabled { get; set; }

        public bool ParentIsSelected { get; set; }

        public bool ValueContainsIncludesPrice { get; set; }

        /// <summary>
        /// This can be null when the option carries no valuations.
        /// </summary>
        public List<VehicleValuation> Values { get; set; }
    }
}
