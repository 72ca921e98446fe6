using Newtonsoft.Json;
using RalvaRio.Core.Rules;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A vehicle an opportunity's customer is interested in (VirtualLot endpoint).
    /// </summary>
    public class SoughtVehicle : BaseVehicle
    {
        public int id { get; set; }
        public int SoughtVehicleId { get; set; }
        public bool IsPrimaryVehicle { get; set; }
        public bool? IsNewVehicle { get; set; }
        public bool VehicleSoughtSold { get; set; }

        /// <summary>
        /// Marks the "add vehicle" entry of a list, which is no vehicle.
        /// </summary>
        [JsonIgnore]
        public bool IsAddVehicle { get; set; }
        public int? VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public int? VehicleMakeId { get; set; }
        public string VehicleModel { get; set; }
        public int? VehicleModelId { get; set; }
        public string VehicleTrim { get; set; }
        public string StockNumber { get; set; }
        public string NewUsedDemo { get; set; }
        public int? Mileage { get; set; }
        public int? MaxMileage { get; set; }
        public decimal? Price { get; set; }
        public decimal Msrp { get; set; }
        public decimal InternetPrice { get; set; }

        /// <summary>
        /// The price shown for the vehicle: internet price, retail price or MSRP, as VehicleRules
        /// picks it for its inventory type.
        /// </summary>
        [JsonIgnore]
        public string VehicleModelLine => $"{VehicleYear} {VehicleMake} {VehicleModel}".Trim();

        [JsonIgnore]
        public decimal? DisplayPrice => VehicleRules.DisplayPrice(this);
    }
}
