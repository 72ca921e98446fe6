/*
 * Pairs a payment column with its sell rate, as built by LiteQuoteRequest.MapRates.
 */
namespace RalvaRio.Core.Models.LiteQuote
{
    public class PaymentColumnRate
    {
        public int Column { get; set; }

        public decimal Rate { get; set; }
    }
}
