using Xamarin.Forms;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    /// <summary>
    /// A protection plan offered with a quote, mapped to a dealer product or not (AddOn,
    /// BackEndAddOn, UnmappedProduct), as the plan list shows and selects it.
    /// </summary>
    public interface IAddOnPlan
    {
        int DealerProductId { get; }
        int Rank { get; }
        decimal Price { get; }
        decimal PriceToMatch { get; }
        bool HasPriceMismatch { get; }
        Color PriceColor { get; set; }
        int? Term { get; }
        int? SelectedTerm { get; set; }
        bool IsAvailable { get; }
        bool IsSelected { get; set; }
        bool IsMoreOptionsEnabled { get; set; }
        string MoreOptionsText { get; set; }
        bool IsDirty { get; }

        void Reset();
    }
}
