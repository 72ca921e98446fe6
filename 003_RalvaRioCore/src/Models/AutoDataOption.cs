/*
 * Represents a selectable vehicle option with prices, a bindable Selected flag, and a rule for
 * deciding whether two options describe the same choice. MSRPFormatted formats MSRP with the
 * current culture's currency format on every read.
 */
using System;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models
{
    public class AutoDataOption : BaseBindableObject
    {
        public int id { get; set; }
        public string OptCode { get; set; }
        public string Group { get; set; }
        public string Title { get; set; }
        public int TrimOptionId { get; set; }
        public decimal MSRP { get; set; }
        public string MSRPFormatted { get
    {
        return MSRP.ToString("C");
    }}
        public decimal Invoice { get; set; }
        public int? VehicleId { get; set; }

        private bool selected;
        public bool Selected
        {
            get { return selected; }
            // Raises the change notification by name on every assignment, so a bound check box
            // follows programmatic changes.
            set
            {
                selected = value;
                RaisePropertyChanged(nameof(Selected));
            }
        }
        /// <summary>
        /// Compares TrimOptionId, Group, Title and MSRP; Group and Title ignore case, so "Paint"
        /// matches "PAINT". The id, OptCode, Invoice and VehicleId fields are not compared. This
        /// instance's Group and Title, and option itself, must be non-null, because methods are
        /// called on them.
        /// </summary>
        public bool IsMatch(AutoDataOption option)
        {
            if (!(this.TrimOptionId.Equals(option.TrimOptionId)))
                return false;

            if (!(this.Group.Equals(option.Group, StringComparison.OrdinalIgnoreCase)))
                return false;

            if (!(this.Title.Equals(option.Title, StringComparison.OrdinalIgnoreCase)))
                return false;

            if (!(this.MSRP.Equals(option.MSRP)))
                return false;

            return true;
        }
    }
}
