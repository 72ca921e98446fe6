/*
 * Presents a product as an add-on plan for binding. It implements IAddOnPlan on top of
 * ChangeTracker, raises a change notification when its selection flips, and formats a per-term
 * price.
 */
using RalvaRio.Util.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class UnmappedProduct : ChangeTracker, IAddOnPlan
    {
        bool isSelected;

        public int DealerProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public bool HasPriceMismatch { get; set; }
        public decimal PriceToMatch { get; set; }
        public Color PriceColor { get; set; } = Color.Black;
        public int? Term { get; set; }
        public int? SelectedTerm { get; set; }
        public string IntervalDisplay { get; set; } = " / mo";
        public int Rating { get; set; }
        public string SalesToolUrl { get; set; }
        public string MediaUrl { get; set; }
        /// <summary>
        /// Fixed at false, as is IsAvailable below, whatever MediaUrl or other data holds.
        /// </summary>
        public bool IsMediaButtonVisible { get { return false; } }
        public int Rank { get; set; }
        public bool IsAvailable { get { return false; } }
        public string MoreOptionsText { get; set; }
        public bool IsMoreOptionsEnabled { get; set; }
        public bool IsVisible { get; set; }
        public bool IsOption { get; set; }
        public bool NeedsRecalculation { get; set; }
        public bool IsSelected {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        /// <summary>
        /// Divides the total price by the selected term and formats it as currency in the current
        /// culture, then appends IntervalDisplay. For example, 1200 over 12 gives 100, shown as
        /// "$100.00 / mo" under en-US. With no selected term the result is null, and a term of 0
        /// throws DivideByZeroException.
        /// </summary>
        public string PriceDisplay
        {
            get
            {
                if (!SelectedTerm.HasValue)
                {
                    return null;
                }
                var dollars = this.Price / (decimal)SelectedTerm.Value;
                return dollars.ToString("c") + IntervalDisplay;
            }
        }

        /// <summary>
        /// The explicit interface member passes through ChangeTracker's own IsDirty.
        /// </summary>
        bool IAddOnPlan.IsDirty
        {
            get
            {
                return base.IsDirty;
            }
        }
    }
}
