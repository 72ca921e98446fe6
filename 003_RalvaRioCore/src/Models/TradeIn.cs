/*
 * Describes a vehicle offered in trade, with its ownership, payoff and appraisal values. It is
 * built either empty or from a Vehicle record found by VIN. Of its own properties, only
 * EstimatedMileage raises a change notice when set.
 */
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A customer's vehicle offered in trade (TradeIn endpoint) with its appraisal figures.
    /// </summary>
    public class TradeIn : BaseVehicle
    {
        public TradeIn()
        {
        }

        /// <summary>
        /// A trade-in for a vehicle found by its VIN.
        /// </summary>
        public TradeIn(Vehicle vehicle)
        {
            // Copies identity, description, mileage and retail price. Ids, ownership, payoff, book
            // value and the other appraisal figures keep their defaults.
            Vin = vehicle.Vin;
            ChildCompanyId = vehicle.ChildCompanyId;
            Class = vehicle.Class;
            Year = vehicle.Year;
            Make = vehicle.Make;
            Model = vehicle.Model;
            Trim = vehicle.Trim;
            StockNumber = vehicle.StockNumber;
            ExteriorColor = vehicle.ExteriorColor;
            InteriorColor = vehicle.InteriorColor;
            Mileage = vehicle.Mileage;
            // A vehicle with no recorded mileage gets an estimate of 0, because EstimatedMileage
            // is not nullable; Mileage itself stays null.
            EstimatedMileage = vehicle.Mileage ?? 0;
            RetailPrice = vehicle.RetailPrice;
        }

        public int TradeInId { get; set; }
        public int CompanyId { get; set; }
        public int VehicleOwnerId { get; set; }
        public TradeInOwnership OwnershipType { get; set; }
        public bool IsLeased { get; set; }
        public double Payoff { get; set; }
        public decimal BookValue { get; set; }
        public int ThirdPartyAppraisalId { get; set; }
        public int TradeInVehicleId { get; set; }
        public int? Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Trim { get; set; }
        public string StockNumber { get; set; }
        public string ExteriorColor { get; set; }
        public string InteriorColor { get; set; }
        public int? Mileage { get; set; }
        int estimatedMileage;
        /// <summary>
        /// Raises the notice on every set, even when the value is unchanged.
        /// </summary>
        public int EstimatedMileage { get { return estimatedMileage; } set { estimatedMileage = value; RaisePropertyChanged(); } }
        public int? ManheimBodyId { get; set; }
        public decimal ActualCashValue { get; set; }
        public decimal RetailPrice { get; set; }
        public decimal TradeAllowance { get; set; }
    }
}
