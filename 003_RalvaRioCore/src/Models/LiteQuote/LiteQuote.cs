/*
 * Result of a lite quote: tax rate, payments, a suggested next vehicle, a user-facing error text
 * and the request.
 */
using RalvaRio.Util.ClassInterfaces.Logging;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalvaRio.Core.Models.LiteQuote
{
    public class LiteQuote
    {
        // Public Properties
        public decimal Tax { get; set; }

        /// <summary>
        /// A Tax of 0.0725 shows as 7.25%.
        /// </summary>
        public string TaxDisplay => (Tax * 100).ToString("N2") + "%";

        public SuggestedVehicle NextVehicle{ get; set; }

        public List<Payment> Payments { get; set; }

        public string FriendlyException { get; set; }

        public LiteQuoteRequest Request { get; set; }
    }
}
