/*
 * Holds one payment option of a quote. Most amounts are kept as preformatted text, alongside the
 * duration and a numeric sell rate. The JsonIgnore properties derive display strings from those
 * values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    public class QuotePayment
    {
        /// <summary>
        /// This is a public field rather than a property, and Json.NET still serializes public
        /// fields by default.
        /// </summary>
        public string EstimatedTaxableFees;

        public int Id { get; set; }
        public short Duration { get; set; }

        /// <summary>
        /// Lease/Finance
        /// </summary>
        public string PaymentType { get; set; }

        public string CashDownType { get; set; }
        public string AmountDown { get; set; }
        public string PaymentAmount { get; set; }
        public string SellingPrice { get; set; }
        public double SellRate { get; set; }
        public string Discount { get; set; }
        public string TotalPurchase { get; set; }
        public string TradeAllowance { get; set; }
        public string TradeDifference { get; set; }
        public string DocFee { get; set; }
        public string Tax { get; set; }
        public string NonTaxFees { get; set; }
        public string NetPrice { get; set; }
        public string TradePayoff { get; set; }
        public string Balance { get; set; }
        public string Rebate { get; set; }
        public List<QuoteFee> Fees { get; set; }
        public string FeeTotalPrice { get; set; }
        [JsonIgnore]
        public string PricePerMonth { get { return PaymentAmount + "/mo"; } }

        [JsonIgnore]
        public string DurationAPR { get { return Duration.ToString() + "MO"; } }

        [JsonIgnore]
        public string InterestRate { get { return SellRate < 1 ? (SellRate*100).ToString() + "%" : SellRate.ToString() + "%"; } }
    }
}
