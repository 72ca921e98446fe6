/*
 * Holds the inputs for one quote calculation: identifiers and flags, the vehicle price and trade
 * figures, mileage, and three numbered columns of cash down, term, sell rate and residual factor.
 * CreateFrom fills an instance from a QuoteCalculator. Every numeric field starts at -1 and
 * SoughtStock starts at "-1", so any field CreateFrom skips keeps that value. When
 * isPaymentChangeOnly is true, only the identifiers, the flags, the payment type and the credit
 * score are copied. Both add-on lists start empty rather than null.
 */
using System.Collections.Generic;
using RalvaRio.Core.Models.Darwin.ProtectionPlans;

namespace RalvaRio.Core.Models
{
    public class QuoteCalculatorParms
    {

        /// <summary>
        /// CreateFrom casts DefaultRates and Unchanged straight into CreditScore as -1 and 0. Only
        /// Changed makes the calculator's own score get copied.
        /// </summary>
        public enum CreditScoreOptions
        {
            DefaultRates = -1,
            Unchanged = 0,
            Changed = 1,
        }

        public int OpportunityId { get; set; }
        public bool IsSaving { get; set; }
        public int SelectedPaymentTypeId { get; set; }
        public bool ReapplyTradeValue { get; set; }
        public bool IsOffer { get; set; }
        public string SessionToken { get; set; }

        /// <summary>
        /// Populates a new instance of QuoteCalculatorParms with the settings of a given QuoteCalculator
        /// </summary>
        /// <param name="quoteCalc"></param>
        /// <param name="opportunityId"></param>
        /// <param name="sessionToken"></param>
        /// <param name="isSaving"></param>
        /// <param name="reapplyTrade"></param>
        /// <param name="isOffer"></param>
        /// <param name="isPaymentChangeOnly"></param>
        /// <param name="creditScoreOption"></param>
        /// <returns></returns>
        public static QuoteCalculatorParms CreateFrom(QuoteCalculator quoteCalc, int opportunityId, string sessionToken, bool isSaving = false, bool reapplyTrade = false, bool isOffer = false, bool isPaymentChangeOnly = false, CreditScoreOptions creditScoreOption = CreditScoreOptions.Unchanged)
        {
            // quoteCalc is read without a null check, so passing null throws on the PaymentType
            // read.
            var parms = new QuoteCalculatorParms();

            parms.OpportunityId = opportunityId;
            parms.SessionToken = sessionToken;
            parms.IsSaving = isSaving;
            parms.ReapplyTradeValue = reapplyTrade;
            parms.IsOffer = isOffer;

            // The payment type is copied in both modes, including payment-change-only calls.
            parms.SelectedPaymentTypeId = quoteCalc.PaymentType;
            // Example: with Changed and a calculator score of 720, CreditScore becomes 720. With
            // DefaultRates it is -1 and with Unchanged it is 0, whatever the calculator holds.
            parms.CreditScore = creditScoreOption == CreditScoreOptions.Changed ? quoteCalc.CreditScore : (int)creditScoreOption;

            // In payment-change-only mode this block is skipped. The grid position, stock, prices,
            // trade, mileage and all three columns then stay at -1, and stock stays at "-1".
            if (!isPaymentChangeOnly)
            {
                parms.SelectedPaymentIndex = quoteCalc.SelectedGridPosition;

                parms.SoughtStock = quoteCalc.StockNumber;

                parms.VehiclePrice = quoteCalc.Price;
                parms.Discount = quoteCalc.Discount;
                parms.Rebate = quoteCalc.Rebates;
                parms.TradeAllowance = quoteCalc.TradeInAllowance;
                parms.TradePayoff = quoteCalc.TradeInPayoff;
                parms.MileageAllowance = quoteCalc.AnnualMileageAllowance;

                // The three columns are copied index for index, so the calculator's column 2
                // always lands in column 2 here.
                parms.Cashdown1 = quoteCalc.CashDown1;
                parms.Cashdown2 = quoteCalc.CashDown2;
                parms.Cashdown3 = quoteCalc.CashDown3;
                parms.Term1 = quoteCalc.Term1;
                parms.Term2 = quoteCalc.Term2;
                parms.Term3 = quoteCalc.Term3;
                parms.SellRate1 = quoteCalc.SellRate1;
                parms.SellRate2 = quoteCalc.SellRate2;
                parms.SellRate3 = quoteCalc.SellRate3;
                parms.ResidualFactor1 = quoteCalc.ResidualFactor1;
                parms.ResidualFactor2 = quoteCalc.ResidualFactor2;
                parms.ResidualFactor3 = quoteCalc.ResidualFactor3;
            }

            return parms;
        }


        /// <summary>
        /// Each backing field starts at -1 instead of the type default 0. A freshly constructed,
        /// unfilled instance therefore carries -1 rather than 0 in every numeric field.
        /// </summary>
        private decimal _vehiclePrice = -1;
        public decimal VehiclePrice
        {
            get { return _vehiclePrice; }
            set { _vehiclePrice = value; }
        }

        private decimal _discount = -1;
        public decimal Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        private decimal _rebate = -1;
        public decimal Rebate
        {
            get { return _rebate; }
            set { _rebate = value; }
        }

        private decimal _tradeAllowance = -1;
        public decimal TradeAllowance
        {
            get { return _tradeAllowance; }
            set { _tradeAllowance = value; }
        }

        private decimal _tradePayoff = -1;
        public decimal TradePayoff
        {
            get { return _tradePayoff; }
            set { _tradePayoff = value; }
        }

        private int _mileageAllowance = -1;
        public int MileageAllowance
        {
            get { return _mileageAllowance; }
            set { _mileageAllowance = value; }
        }

        private int _selectedPaymentIndex = -1;
        public int SelectedPaymentIndex
        {
            get { return _selectedPaymentIndex; }
            set { _selectedPaymentIndex = value; }
        }

        private decimal _cashdown1 = -1;
        public decimal Cashdown1
        {
            get { return _cashdown1; }
            set { _cashdown1 = value; }
        }

        private decimal _cashdown2 = -1;
        public decimal Cashdown2
        {
            get { return _cashdown2; }
            set { _cashdown2 = value; }
        }

        private decimal _cashdown3 = -1;
        public decimal Cashdown3
        {
            get { return _cashdown3; }
            set { _cashdown3 = value; }
        }

        private int _term1 = -1;
        public int Term1
        {
            get { return _term1; }
            set { _term1 = value; }
        }

        private int _term2 = -1;
        public int Term2
        {
            get { return _term2; }
            set { _term2 = value; }
        }

        private int _term3 = -1;
        public int Term3
        {
            get { return _term3; }
            set { _term3 = value; }
        }

        private decimal _sellRate1 = -1;
        public decimal SellRate1
        {
            get { return _sellRate1; }
            set { _sellRate1 = value; }
        }

        private decimal _sellRate2 = -1;
        public decimal SellRate2
        {
            get { return _sellRate2; }
            set { _sellRate2 = value; }
        }

        private decimal _sellRate3 = -1;
        public decimal SellRate3
        {
            get { return _sellRate3; }
            set { _sellRate3 = value; }
        }

        private decimal _rf1 = -1;
        public decimal ResidualFactor1
        {
            get { return _rf1; }
            set { _rf1 = value; }
        }

        private decimal _rf2 = -1;
        public decimal ResidualFactor2
        {
            get { return _rf2; }
            set { _rf2 = value; }
        }

        private decimal _rf3 = -1;
        public decimal ResidualFactor3
        {
            get { return _rf3; }
            set { _rf3 = value; }
        }

        /// <summary>
        /// The text field uses the same sentinel as the numeric fields, written as the string "-1".
        /// </summary>
        private string _soughtStock = "-1";
        public string SoughtStock
        {
            get { return _soughtStock; }
            set { _soughtStock = value; }
        }

        /// <summary>
        /// The property is nullable but starts at -1, not null. CreateFrom always overwrites it,
        /// with either a score or the option's numeric value.
        /// </summary>
        private int? _creditScore = -1;
        public int? CreditScore
        {
            get { return _creditScore; }
            set { _creditScore = value; }
        }

        /// <summary>
        /// CreateFrom never touches these lists, so callers add items after building the instance.
        /// </summary>
        public List<AddOn> AddOns { get; set; } = new List<AddOn>();
        public List<BackEndAddOn> BackEndAddOns { get; set; } = new List<BackEndAddOn>();
    }
}
