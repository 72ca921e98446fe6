/*
 * Defines data shapes for a credit decision: submission and decision times kept as strings,
 * financing terms, analyst initials, tier, comments and the vehicle decided on. Financing holds
 * decimal money amounts, an integer term, an annual percentage rate and a single Tax entry. The
 * vehicle has a list of prices, each with a pricing-type string.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class Decision
    {
        public string SubmittedDateTime { get; set; }
        public string DecisionDateTime { get; set; }
        public Financing Financing { get; set; }
        public string CreditAnalystInitials { get; set; }
        public string Tier { get; set; }
        public string DecisionComments { get; set; }
        public DecisionVehicle DecisionVehicle { get; set; }
        public string B { get; set; }
    }

    public class Financing
    {
        public string FinanceType { get; set; }
        public decimal BalanceAmount { get; set; }
        public decimal FinalAmount { get; set; }
        public int Term { get; set; }
        public string FinanceCompanyName { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal ManufacturerRebateAmount { get; set; }
        public decimal NetTradeAmount { get; set; }
        public decimal DisabilityPremiumAmount { get; set; }
        public decimal CreditLifePremiumAmount { get; set; }
        public decimal AnnualPercentageRate { get; set; }
        public Tax Tax { get; set; }
    }

    public class Tax
    {
        public string TaxType { get; set; }
        public decimal TaxAmount { get; set; }
        public string TaxTypeId { get; set; }
    }

    public class DecisionVehicle
    {
        public string Model { get; set; }
        public string ModelYear { get; set; }
        public string Make { get; set; }
        /// <summary>
        /// No initializer exists, so this list stays null until assigned.
        /// </summary>
        public List<Pricing> Pricing { get; set; }
        public string SaleClass { get; set; }
    }

    public class Pricing
    {
        public decimal VehiclePrice { get; set; }
        public string VehiclePricingType { get; set; }
    }
}
