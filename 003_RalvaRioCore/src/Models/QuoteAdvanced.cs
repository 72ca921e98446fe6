/*
 * A data model for one quote's figures, with values, labels, flags and ids held in plain
 * auto-properties that Newtonsoft.Json reads and writes. No property depends on another except the
 * three formatted getters at the end. Those getters read CashDownC1 to CashDownC3 and render them
 * as dollar strings for display. Because nothing here validates or recomputes values, whatever a
 * caller or a JSON payload sets is what every later reader sees.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// JsonObject with no arguments keeps the default opt-out member serialization, so every public
    /// property below is written and read unless it carries JsonIgnore.
    /// </summary>
    [JsonObject]
    public class QuoteAdvanced
    {
        /// <summary>
        /// No property has a JsonProperty attribute, so under the default contract resolver the C#
        /// name is the JSON key. Renaming id or bindingMileageList, or changing its casing, changes
        /// the key that existing payloads must use.
        /// </summary>
        public int id { get; set; }
        public decimal AdvertisingAmount { get; set; }
        public string AdvertisingLabel { get; set; }
        public bool AllowanceMileageCanBeGreater { get; set; }
        public int AnnualMileageAllowance { get; set; }
        public int AnnualMileageEstimate { get; set; }
        public decimal AnnualMileagePreCharge { get; set; }
        public decimal AppliedCashDown { get; set; }
        public decimal BackGross { get; set; }
        public decimal Balance { get; set; }
        /// <summary>
        /// Plain int, so when JSON omits this key the value is 0, not null. The same holds for
        /// LeaseLienSourceId and LienSourceId.
        /// </summary>
        public int BalloonLienSourceId { get; set; }
        public decimal BankReserve { get; set; }
        public decimal BaseMonthlyPayment { get; set; }
        public decimal BaseResidual { get; set; }
        public bool bindingMileageList { get; set; }
        public decimal BuyRate { get; set; }
        /// <summary>
        /// Held as short, so JSON values must fit between -32768 and 32767. Larger numbers fail
        /// during deserialization instead of being clipped. DaysUntilFirstPayment, MaxMileage, the
        /// TermR properties and VehicleAgeInDays share this limit.
        /// </summary>
        public short CalculationTypeId { get; set; }
        public decimal CarryAmount { get; set; }
        public decimal CarryMaxAmount { get; set; }
        public decimal CarryPercentage { get; set; }
        /// <summary>
        /// CarryPercentage, CashDown and FinancedAmount each have three C-suffixed siblings that
        /// sit beside the unsuffixed value. The model does not tie them together, so changing one
        /// never updates the others.
        /// </summary>
        public decimal CarryPercentageC1 { get; set; }
        public decimal CarryPercentageC2 { get; set; }
        public decimal CarryPercentageC3 { get; set; }
        public decimal CashDown { get; set; }
        public decimal CashDownC1 { get; set; }
        public decimal CashDownC2 { get; set; }
        public decimal CashDownC3 { get; set; }
        public bool CashDownOnly { get; set; }
        public bool CashDownPlusInceptionFees { get; set; }
        public decimal CommissionAmount { get; set; }
        public string CommissionLabel { get; set; }
        public int CustomerCreditScore { get; set; }
        public string CustomerName { get; set; }
        public short DaysUntilFirstPayment { get; set; }
        public decimal DealerCash { get; set; }
        public string DealerProfitLabel { get; set; }
        public decimal DealerProfitPercent { get; set; }
        public decimal Deposit { get; set; }
        public decimal Discount { get; set; }
        public decimal DisplayAppliedCashDown { get; set; }
        public string DisplayOpportunityPostedLegacyDealId { get; set; }
        public decimal ExcessMileageAmount { get; set; }
        public decimal ExcessMileageRate { get; set; }
        public decimal FacilityExpenseAmount { get; set; }
        public string FacilityExpenseLabel { get; set; }
        public decimal FinalPayment { get; set; }
        public decimal FinancedAmount { get; set; }
        public decimal FinancedAmountC1 { get; set; }
        public decimal FinancedAmountC2 { get; set; }
        public decimal FinancedAmountC3 { get; set; }
        public decimal FinanceDeposit { get; set; }
        public decimal FloorPlanInterestAmount { get; set; }
        public string FloorPlanInterestLabel { get; set; }
        public decimal FrontGross { get; set; }
        public decimal FrontGrossMinimum { get; set; }
        public decimal GrossCapCost { get; set; }
        public bool HasCreditRequest { get; set; }
        public bool HasDealerTrackRatesResiduals { get; set; }
        public decimal HoldBack { get; set; }
        public decimal InceptionFees { get; set; }
        public decimal InventoryControlAmount { get; set; }
        public string InventoryControlLabel { get; set; }
        public bool IsAllowedToChangeCost { get; set; }
        public bool IsHoldbackIncluded { get; set; }
        public bool IsInvoicePlusOn { get; set; }
        public bool IsLocked { get; set; }
        public bool IsNew { get; set; }
        public bool IsOkToComputePayments { get; set; }
        public bool IsSalesTaxInCapCost { get; set; }
        public bool IsSold { get; set; }
        public bool IsTaxAtDlrWhenOutOfState { get; set; }
        public bool IsTaxedAtDestination { get; set; }
        public int LeaseLienSourceId { get; set; }
        public int LienSourceId { get; set; }
        public string LifetimeSales { get; set; }
        public string LifetimeService { get; set; }
        public bool LinkedDiscount { get; set; }
        public decimal LTVCarryPercentage { get; set; }
        public decimal MaximumResidualMSRP { get; set; }
        public short MaxMileage { get; set; }
        public bool ModifiedTrade { get; set; }
        public decimal MonthlyDepreciation { get; set; }
        public decimal MonthlyLeaseCharge { get; set; }
        public decimal MonthlyPayment { get; set; }
        public decimal NetCapCost { get; set; }
        public decimal NetCapCostReduction { get; set; }
        public bool NewArkonaPost { get; set; }
        public decimal NonCapCost { get; set; }
        public decimal OlderStockSearchBand { get; set; }
        public string OpportunityPostedLegacyDealId { get; set; }
        public int OpportunityStatusId { get; set; }
        public int OpptySubStatusId { get; set; }
        /// <summary>
        /// The nine PaymentR?C? properties cover every pairing of R1 to R3 with C1 to C3 as
        /// separate fields, not as a collection. Code that walks them must name each one, and
        /// adding a row or column means adding properties here and at every use site.
        /// </summary>
        public decimal PaymentR1C1 { get; set; }
        public decimal PaymentR1C2 { get; set; }
        public decimal PaymentR1C3 { get; set; }
        public decimal PaymentR2C1 { get; set; }
        public decimal PaymentR2C2 { get; set; }
        public decimal PaymentR2C3 { get; set; }
        public decimal PaymentR3C1 { get; set; }
        public decimal PaymentR3C2 { get; set; }
        public decimal PaymentR3C3 { get; set; }
        public decimal Rebate { get; set; }
        public decimal ResidualAdjustment { get; set; }
        public decimal ResidualFactor { get; set; }
        /// <summary>
        /// ResidualFactorR1 to R3, SellRateR1 to R3 and TermR1 to TermR3 use the same R1 to R3
        /// suffixes as the payment properties. The model itself does not check that the three sets
        /// agree.
        /// </summary>
        public decimal ResidualFactorR1 { get; set; }
        public decimal ResidualFactorR2 { get; set; }
        public decimal ResidualFactorR3 { get; set; }
        /// <summary>
        /// Left uninitialized, so this list stays null when it is constructed in code or when the
        /// JSON key is missing. Readers must handle null before enumerating it.
        /// </summary>
        public List<string> ResidualLenderVehicleIds { get; set; }
        public decimal ResidualMileageAdjustment { get; set; }
        public decimal SalesTaxCapitalized { get; set; }
        public decimal SecurityDeposit { get; set; }
        /// <summary>
        /// Held as a byte, so only 0 to 255 is valid. A negative or larger JSON number fails
        /// deserialization.
        /// </summary>
        public byte SecurityDepositPayments { get; set; }
        public decimal SellRateR1 { get; set; }
        public decimal SellRateR2 { get; set; }
        public decimal SellRateR3 { get; set; }
        public bool ShouldRestockSoldVehicle { get; set; }
        public short TermR1 { get; set; }
        public short TermR2 { get; set; }
        public short TermR3 { get; set; }
        public decimal TotalAddOnsCost { get; set; }
        public decimal TotalAddOnsPrice { get; set; }
        public decimal TotalAddOnsResidualized { get; set; }
        public decimal TotalAddOnsTaxed { get; set; }
        public decimal TotalBackEndsCapitalized { get; set; }
        public decimal TotalBackEndsCost { get; set; }
        public decimal TotalBackEndsPrice { get; set; }
        public decimal TotalFees { get; set; }
        public decimal TotalFeesCapitalized { get; set; }
        public decimal TotalFeesPostPrice { get; set; }
        public decimal TotalGross { get; set; }
        public decimal TotalLeasedTradeInAllowance { get; set; }
        public decimal TotalResidualMSRP { get; set; }
        public decimal TotalSalesTax { get; set; }
        public decimal TotalTradeAcv { get; set; }
        public decimal TotalTradeAllowance { get; set; }
        public decimal TotalTradeNetAllowance { get; set; }
        public decimal TotalTradePayOff { get; set; }
        public string TradeDescription { get; set; }
        public decimal UpFront { get; set; }
        public bool UseExcessMileageAdjustment { get; set; }
        public decimal UseTax { get; set; }
        public short VehicleAgeInDays { get; set; }
        public string VehicleAgeInDaysDisplay { get; set; }
        public decimal VehicleCost { get; set; }
        public string VehicleDescription { get; set; }
        public decimal VehicleInvoice { get; set; }
        public decimal VehicleLoanValue { get; set; }
        public string VehicleMileageDisplay { get; set; }
        public decimal VehicleMsrp { get; set; }
        public string VehicleOutstandingRO { get; set; }
        public decimal VehiclePrice { get; set; }
        /// <summary>
        /// Nullable, unlike the other amounts, so a missing or null JSON value stays null instead
        /// of becoming 0. Callers can therefore tell "no amount" apart from a zero amount.
        /// VehicleWeight below works the same way.
        /// </summary>
        public decimal? VehicleROAmount { get; set; }
        public string VehicleStockNumber { get; set; }
        public int VehicleTrimId { get; set; }
        public int? VehicleWeight { get; set; }
        /// <summary>
        /// Computed and marked JsonIgnore, so it never appears in serialized output. With no
        /// setter, an incoming key of this name would have nothing to set.
        /// </summary>
        [JsonIgnore]
        public string CashDownC1Formatted
        {
            get
            {
                // The literal dollar sign is fixed, and n2 adds group separators and exactly two
                // decimals using the current thread culture. For example, 1234.5 gives "$1,234.50"
                // under en-US, while a negative value puts the minus sign after the dollar sign,
                // as in "$-1,234.50".
                return String.Format("${0:n2}", CashDownC1);
            }
        }
        [JsonIgnore]
        public string CashDownC2Formatted
        {
            get
            {
                // Same format as CashDownC1Formatted applied to CashDownC2, and it is also culture
                // dependent. A value of 0 renders as "$0.00".
                return String.Format("${0:n2}", CashDownC2);
            }
        }
        [JsonIgnore]
        public string CashDownC3Formatted
        {
            get
            {
                // Same format applied to CashDownC3. Keep all three getters in step if the
                // currency format changes, because nothing shares the format string between them.
                return String.Format("${0:n2}", CashDownC3);
            }
        }
    }
}
