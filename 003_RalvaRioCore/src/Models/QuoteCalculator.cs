using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalvaRio.Core.Models.NorsaLin;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A payment quote (QuoteCalculatorV7 endpoint): the deal's figures, up to three terms, sell
    /// rates, residuals and cash downs, and the grid of payments the server computed from them.
    /// </summary>
    public class QuoteCalculator
    {
        /// <summary>
        /// A term or row value the server leaves unused.
        /// </summary>
        public const int INVALID_VAL_255 = 255;

        /// <summary>
        /// One payment of the grid: a row (term) and a column (cash down).
        /// </summary>
        public class GridCell
        {
            public int Id { get; set; }
            public int Index { get; set; }
            public int Row { get; set; }
            public int Column { get; set; }
            public int Term { get; set; }
            public decimal MonthlyPayment { get; set; }
            public decimal CashDown { get; set; }
            public int CashDownType { get; set; }
            public decimal Deposit { get; set; }
            public decimal UpFront { get; set; }
            public decimal FeesNonCapitalized { get; set; }
            public decimal SalesTaxNonCapitalized { get; set; }
            public bool OnePayMode { get; set; }
            public bool ShowRate { get; set; }
        }

        public int Id { get; set; }
        public int QuoteId { get; set; }
        public int QuoteVersion { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public bool IsHistorical { get; set; }
        public bool Success { get; set; }
        public string FriendlyErrorText { get; set; }

        public string Vin { get; set; }
        public string StockNumber { get; set; }
        public string YearMakeModelDescription { get; set; }

        public int PaymentType { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public decimal Rebates { get; set; }
        public decimal TradeInAllowance { get; set; }
        public decimal TradeInPayoff { get; set; }
        public decimal NetTrade { get; set; }
        public decimal Balance { get; set; }
        public decimal SalesTax { get; set; }
        public decimal ProtectionPlans { get; set; }
        public decimal BackEndAddOnsNonCapitalized { get; set; }
        public int AnnualMileageAllowance { get; set; }
        public List<int> AnnualMileageList { get; set; }
        public int CreditScore { get; set; }

        public decimal CashDown1 { get; set; }
        public decimal CashDown2 { get; set; }
        public decimal CashDown3 { get; set; }
        public int CashDownType { get; set; }
        public int Term1 { get; set; }
        public int Term2 { get; set; }
        public int Term3 { get; set; }
        public decimal SellRate1 { get; set; }
        public decimal SellRate2 { get; set; }
        public decimal SellRate3 { get; set; }
        public decimal ResidualFactor1 { get; set; }
        public decimal ResidualFactor2 { get; set; }
        public decimal ResidualFactor3 { get; set; }

        public List<GridCell> Cells { get; set; }
        public int SelectedGridPosition { get; set; }
        public int SelectedGridRow { get; set; }
        public int SelectedGridColumn { get; set; }
        public GridCell SelectedGridCell { get; set; }

        public List<QuotePaymentOption> PaymentOptions { get; set; }
        public List<QuotePaymentOption> QuotePaymentOptions { get; set; }
        public QuotePaymentOption SelectedQuotePaymentOption { get; set; }

        [JsonIgnore]
        public int QuotePaymentOptionsCount => QuotePaymentOptions?.Count ?? 0;

        [JsonIgnore]
        public PaymentTypes SelectedPaymentType => FinanceOption.ToValue(PaymentType);

        [JsonIgnore]
        public QuoteCalculatorParms.CreditScoreOptions CreditScoreOption { get; set; }

        /// <summary>
        /// The credit score sent with a request: the score itself when it was changed, else the
        /// option's own value, as QuoteCalculatorParms sends it.
        /// </summary>
        [JsonIgnore]
        public int CreditScoreParam => CreditScoreOption == QuoteCalculatorParms.CreditScoreOptions.Changed ? CreditScore : (int)CreditScoreOption;

        /// <summary>
        /// A copy that shares nothing with this one, to compare with later.
        /// </summary>
        public QuoteCalculator Clone()
        {
            var clone = JsonConvert.DeserializeObject<QuoteCalculator>(JsonConvert.SerializeObject(this));
            clone.CreditScoreOption = CreditScoreOption;
            return clone;
        }

        public void Dispose()
        {
            Cells = null;
            SelectedGridCell = null;
            PaymentOptions = null;
            QuotePaymentOptions = null;
            SelectedQuotePaymentOption = null;
            AnnualMileageList = null;
        }
    }
}
