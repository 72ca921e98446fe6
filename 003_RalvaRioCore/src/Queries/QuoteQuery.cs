/*
 * Builds a quote recalculation query for the QuoteCalculatorV7 endpoint from a current
 * QuoteCalculator. The result is fetched through the endpoint store service. GetQuoteAsync flushes
 * the entry for the query before the get and has no separate saving branch. When the vehicle
 * version or the quote type has changed, BuildUrl sends -1 for most of the quote's inputs instead
 * of the quote's own values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Models;
using FreshMvvm;
using System.Linq;
using System;

namespace RalvaRio.Core.Queries
{
    public class QuoteQuery : IQuery
    {
        /// <summary>
        /// Month-first with milliseconds. BuildUrl applies it with the invariant culture, so device
        /// settings do not change the text.
        /// </summary>
        public const string EFFECTIVE_DATE_FORMAT = "MM/dd/yyyy HH:mm:ss.fff";
        public static string Controller = "QuoteCalculatorV7";

        public static IEndpointStoreService StoreService
        {
            get { return FreshIOC.Container.Resolve<IEndpointStoreService>(); }
        }

        public QuoteQuery()
        {
            IsSaving = false;
        }

        /// <summary>
        /// Return the updated calculations from the current quote.
        /// </summary>
        public static async Task<QuoteCalculator> GetQuoteAsync(QuoteQuery query)
        {
            // Flushing first means the get is made with no stored entry left under this key.
            ClearStore(query);

            var result = await StoreService.GetAsync<QuoteCalculator>(Controller, query);

            return result;
        }

        public static void ClearStore(IQuery key = null)
        {
            StoreService.FlushStore(Controller, key);
        }

        /// <summary>
        /// True when either flag is set. BuildUrl then replaces the trade, rebate, mileage, grid
        /// position, cash down, term, rate, residual, stock, price, discount and cash-down-type
        /// values with -1.
        /// </summary>
        public bool HasTypeChanges
        {
            get
            {
                return (VersionChanged || TypeChanged);
            }
        }

        public long OpportunityId { get; set; }
        public bool IsSaving { get; set; }
        public bool ReapplyTradeValue { get; set; }
        /// <summary>
        /// Must be non-null before BuildUrl is called. creditScore reads Quote even when
        /// HasTypeChanges is true, and the other fields read it when it is false.
        /// </summary>
        public QuoteCalculator Quote { get; set; }
        public bool IsOffer { get; set; }

        public bool TypeChanged { get; set; }
        public bool VersionChanged { get; set; }

        /// <summary>
        /// When null, the ?. operator yields null, and the URL gets "&amp;effectiveDate=" with
        /// nothing after it.
        /// </summary>
        public DateTime? EffectiveDate { get; set; }

        public bool FromNegoiation { get; set; }

        public string BuildUrl()
        {
            // selectedPaymentTypeId depends only on VersionChanged. With TypeChanged true and
            // VersionChanged false, tradeAllowance is -1 but selectedPaymentTypeId is still
            // Quote.PaymentType. soughtStock uses the string "-1", and the booleans print as True
            // or False.
            var url = string.Empty +
                string.Format("?opportunityId={0}", OpportunityId) +
                "&effectiveDate=" + EffectiveDate?.ToString(EFFECTIVE_DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture) +
                "&isSaving=" + IsSaving.ToString() +
                string.Format("&tradeAllowance={0}", (HasTypeChanges) ? -1 : Quote.TradeInAllowance) +
                string.Format("&tradePayoff={0}", (HasTypeChanges) ? -1 : Quote.TradeInPayoff) +
                string.Format("&rebate={0}", (HasTypeChanges) ? -1 : Quote.Rebates) +
                string.Format("&mileageAllowance={0}", (HasTypeChanges) ? -1 : Quote.AnnualMileageAllowance) +
                string.Format("&selectedPaymentTypeId={0}", (VersionChanged) ? -1 : Quote.PaymentType) +
                string.Format("&selectedPaymentIndex={0}", (HasTypeChanges) ? -1 : Quote.SelectedGridPosition) +
                string.Format("&cashdown1={0}", (HasTypeChanges) ? -1 : Quote.CashDown1) +
                string.Format("&cashdown2={0}", (HasTypeChanges) ? -1 : Quote.CashDown2) +
                string.Format("&cashdown3={0}", (HasTypeChanges) ? -1 : Quote.CashDown3) +
                string.Format("&term1={0}", (HasTypeChanges) ? -1 : Quote.Term1) +
                string.Format("&term2={0}", (HasTypeChanges) ? -1 : Quote.Term2) +
                string.Format("&term3={0}", (HasTypeChanges) ? -1 : Quote.Term3) +
                string.Format("&sellrate1={0}", (HasTypeChanges) ? -1 : Quote.SellRate1) +
                string.Format("&sellrate2={0}", (HasTypeChanges) ? -1 : Quote.SellRate2) +
                string.Format("&sellrate3={0}", (HasTypeChanges) ? -1 : Quote.SellRate3) +
                string.Format("&residualFactor1={0}", (HasTypeChanges) ? -1 : Quote.ResidualFactor1) +
                string.Format("&residualFactor2={0}", (HasTypeChanges) ? -1 : Quote.ResidualFactor2) +
                string.Format("&residualFactor3={0}", (HasTypeChanges) ? -1 : Quote.ResidualFactor3) +
                "&soughtStock=" + ((HasTypeChanges) ? "-1" : Quote.StockNumber) +
                string.Format("&reapplyTradeValue={0}", ReapplyTradeValue) +
                string.Format("&isOffer={0}", IsOffer) +
                string.Format("&creditScore={0}", Quote.CreditScoreParam) +
                string.Format("&vehiclePrice={0}", (HasTypeChanges) ? -1 : Quote.Price) +
                string.Format("&discount={0}", (HasTypeChanges) ? -1 : Quote.Discount) +
                string.Format("&cashDownType={0}", (HasTypeChanges) ? -1 : Quote.CashDownType);

            return url;
        }
    }
}
