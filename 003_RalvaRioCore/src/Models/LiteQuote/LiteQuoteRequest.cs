/*
 * Inputs for a lite quote: tier, lender, optional down payment, rebate and discount, payment type,
 * selected column and per-column rates. MapRates turns payments into those rates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalvaRio.Core.Models.LiteQuote
{
    public class LiteQuoteRequest
    {
        // Public Properties
        public int Tier { get; set; } = 1;

        public int LenderId { get; set; }

        public decimal? DownPayment { get; set; }

        public decimal? Rebate { get; set; }

        public decimal? Discount { get; set; }

        public int PaymentTypeId { get; set; }

        public int SelectedColumn { get; set; }

        public List<PaymentColumnRate> PaymentRates { get; set; }

        /// <summary>
        /// Builds one rate per payment from its column and entered sell rate. Null or empty input
        /// yields an empty list. A payment without an entered rate throws an exception naming its
        /// term, such as 36MO, and no list is returned.
        /// </summary>
        public static List<PaymentColumnRate> MapRates(List<Payment> paymentOptions)
        {
            List<PaymentColumnRate> rates = new List<PaymentColumnRate>();

            if (paymentOptions == null || !paymentOptions.Any())            
                return rates;

            foreach (var option in paymentOptions)
            {
                if(!option.SellRateEntered.HasValue)
                {
                    throw new Exception($"Payment option sell rate missing for term { option.TermDisplay }.");
                }

                rates.Add(new PaymentColumnRate() { Column = option.Column, Rate = option.SellRateEntered.Value });
            }

            return rates;
        }
    }
}
