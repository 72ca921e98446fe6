/*
 * Represents one vehicle with its descriptive data, prices, photos, inventory items, trims and
 * manufacturer data. ConvertToSoughtVehicle maps it onto a vehicle of interest for an opportunity.
 * Dispose drops the lists, disposes the manufacturer data and then runs the base cleanup.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A vehicle record (Vehicles endpoint) with its inventory items, photos and manufacturer data.
    /// </summary>
    public class Vehicle : BaseVehicle
    {
        public int? CompanyId { get; set; }
        public int? Year { get; set; }
        public string Make { get; set; }
        public int? MakeId { get; set; }
        public string Model { get; set; }
        public int? ModelId { get; set; }
        public string Trim { get; set; }
        public string StockNumber { get; set; }
        public string NewUsedDemo { get; set; }
        public int? Mileage { get; set; }
        public string ExteriorColor { get; set; }
        public string InteriorColor { get; set; }
        public decimal RetailPrice { get; set; }
        public decimal Msrp { get; set; }
        public decimal InternetPrice { get; set; }
        public string AZPlanPrice { get; set; }
        public string XPlanPrice { get; set; }
        public string VehiclePhotoURL { get; set; }
        public List<VehiclePhoto> VehiclePhotos { get; set; }
        public List<InventoryItem> InventoryItems { get; set; }
        public List<VehicleTrim> VehicleTrims { get; set; }
        public VehicleManufactureData VehicleManufactureData { get; set; }

        /// <summary>
        /// This vehicle as a vehicle of interest of an opportunity.
        /// </summary>
        public SoughtVehicle ConvertToSoughtVehicle()
        {
            // Only single values carry over. Photos, inventory items, trims, manufacturer data and
            // both plan prices are not copied. Year, make, model and trim move to their
            // Vehicle-prefixed names. RetailPrice becomes Price, which SoughtVehicle's
            // DisplayPrice hands, with Msrp and InternetPrice, to VehicleRules.
            return new SoughtVehicle()
            {
                Vin = Vin,
                ChildCompanyId = ChildCompanyId,
                IsActive = IsActive,
                Class = Class,
                Mileage = Mileage,
                OpportunityId = OpportunityId,
                Price = RetailPrice,
                Msrp = Msrp,
                InternetPrice = InternetPrice,
                VehicleYear = Year,
                VehicleMake = Make,
                VehicleMakeId = MakeId,
                VehicleModel = Model,
                VehicleModelId = ModelId,
                VehicleTrim = Trim,
                StockNumber = StockNumber,
                NewUsedDemo = NewUsedDemo,
                WindowStickerUrl = WindowStickerUrl
            };
        }

        public override void Dispose()
        {
            VehiclePhotos = null;
            InventoryItems = null;
            VehicleTrims = null;
            // The manufacturer data is disposed before its reference is cleared. The null check
            // covers a vehicle that never had any.
            VehicleManufactureData?.Dispose();
            VehicleManufactureData = null;
            // The base cleanup runs last, after this class has released its own references.
            base.Dispose();
        }
    }
}
