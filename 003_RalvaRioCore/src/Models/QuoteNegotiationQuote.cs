/*
 * Holds the data for one negotiated quote: the customer's contact details, the trade-in and sale
 * vehicles, the selected payment, a version number, and the payment options offered.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    public class QuoteNegotiationQuote
    {
        public int Id { get; set; }
        public int id { get; set; }
        public int OpportunityId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCell { get; set; }
        public string CustomerHome { get; set; }
        public string CustomerWork { get; set; }
        public string CustomerEmail { get; set; }
        public int TradeYear { get; set; }
        public string TradeModel { get; set; }
        public string TradeMake { get; set; }
        public string TradeTrim { get; set; }
        public string TradeVIN { get; set; }
        public string TradeMiles { get; set; }
        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleTrim { get; set; }
        public string VehicleVIN { get; set; }
        public string VehicleStock { get; set; }
        public string VehicleMiles { get; set; }
        /// <summary>
        /// SelectedPayment is a plain int, separate from the Payments list, and nothing here checks
        /// it against that list.
        /// </summary>
        public int SelectedPayment { get; set; }
        /// <summary>
        /// With no access modifier this property is private. Only this class can reach it, and
        /// Json.NET skips private properties by default.
        /// </summary>
        DateTime EffectiveDate { get; set; }
        public string VersionNumber { get; set; }

        /// <summary>
        /// The list has no initializer, so it is null until assigned.
        /// </summary>
        public List<QuotePayment> Payments { get; set; }
        /// <summary>
        /// JsonIgnore excludes the add-on names from both serialization and deserialization, so
        /// they must be filled in code.
        /// </summary>
        [JsonIgnore]
        public string[] Addons { get; set; }
    }
}
