/*
 * Holds one lender's credit decision: status codes, a description, term, amount financed and the
 * finance company and vehicle involved.
 */
#region Namespace/usings
using Newtonsoft.Json;
using System;
#endregion

namespace RalvaRio.Core.Models
{
    public class CreditDecision
    {
        public int CreditDecisionID { get; set; }
        public DateTime DecisionDateTime { get; set; }
        public FinanceCompany FinanceCompany { get; set; }
        public String StatusCode { get; set; }
        public int ApplicationStatusCode { get; set; }
        public string StatusDescription { get; set; }
        public FinanceVehicle Vehicle { get; set; }
        public string Term { get; set; }
        public double Financed { get; set; }
        [JsonIgnore]
        public string VehicleDisplay
        {
            get
            {
                // Joins year, make and model with single spaces. A null part becomes empty, so
                // Year "2019", Make null and Model "X" give "2019  X". Without a vehicle the
                // result is an empty string.
                return this.Vehicle != null ?
                    this.Vehicle.Year + " " +
                    this.Vehicle.Make + " " +
                    this.Vehicle.Model
                    : "";
            }
        }
    }

    public class FinanceCompany
    {
        public string PartyId { get; set; }
        public string Name { get; set; }
    }

    public class FinanceVehicle
    {
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Transmission { get; set; }
    }
}
