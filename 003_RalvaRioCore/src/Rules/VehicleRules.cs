using System;
using RalvaRio.Core.Models;

namespace RalvaRio.Core.Rules
{
    /// <summary>
    /// Picks which price and label to show for vehicles from the different API shapes.
    /// </summary>
    public class VehicleRules
    {
        private const string DEFAULT_PRICE_LABEL = "Price";
        private const string MSRP_PRICE_LABEL = "MSRP";

        /// <summary>
        /// Determine the appropriate display price based on API response
        /// </summary>
        /// <param name="vehicle"></param>
        /// <returns></returns>
        public static decimal? DisplayPrice(Vehicle vehicle)
        {
            if (vehicle == null)
                return null;

            return DisplayPrice(vehicle.RetailPrice, vehicle.Msrp, vehicle.InternetPrice, vehicle.NewUsedDemo);
        }

        /// <summary>
        /// Determine the appropriate display price based on API response
        /// </summary>
        /// <param name="vehicle"></param>
        /// <returns></returns>
        public static decimal? DisplayPrice(SoughtVehicle vehicle)
        {
            if (vehicle == null)
                return null;

            // A null sought-vehicle price is treated as 0, so it falls through to MSRP or internet
            // price.
            return DisplayPrice(vehicle.Price ?? 0, vehicle.Msrp, vehicle.InternetPrice, vehicle.NewUsedDemo);
        }

        /// <summary>
        /// Determine the appropriate display price based on API response
        /// </summary>
        /// <param name="inventorySearch">Inventory search result</param>
        /// <returns></returns>
        public static decimal? DisplayPrice(InventorySearch inventorySearch)
        {
            if (inventorySearch == null)
                return null;

            return DisplayPrice(inventorySearch.Price, inventorySearch.Msrp, inventorySearch.InternetPrice, inventorySearch.VehicleType);
        }

        /// <summary>
        /// Determine the appropriate display price based on API response
        /// </summary>
        /// <param name="inventorySearch">Inventory search result</param>
        /// <returns>The price or null</returns>
        public static decimal? DisplayPrice(InventorySearchTrimmed inventorySearch)
        {
            if (inventorySearch == null)
                return null;

            return DisplayPrice(inventorySearch.Price, inventorySearch.MSRP, inventorySearch.InternetPrice, inventorySearch.VehicleType);
        }

        /// <summary>
        /// Determine the appropriate display price based on newUsed
        /// </summary>
        /// <param name="retail">Retail price</param>
        /// <param name="msrp">MSRP</param>
        /// <param name="internet">Internet price</param>
        /// <param name="inventoryTypeCode">Inventory type code</param>
        /// <returns>The price or null</returns>
        public static decimal? DisplayPrice(decimal retail, decimal msrp, decimal internet, string inventoryTypeCode)
        {
            // pricing priority rules placed pricing client prefers 4/28/2018
            if (retail > 0)
                return retail;
            else if (msrp > 0 && IsNew(inventoryTypeCode))
                return msrp;
            else if (internet > 0)
                return internet;
            else
                return null;
        }

        /// <summary>
        /// Determine the appropriate display price label
        /// </summary>
        /// <param name="inventorySearch">Vehicle</param>
        /// <returns></returns>
        public static string DisplayPriceLabel(Vehicle vehicle)
        {
            if (vehicle == null)
                return DEFAULT_PRICE_LABEL;

            return DisplayPriceLabel(vehicle.RetailPrice, vehicle.Msrp, vehicle.InternetPrice, vehicle.NewUsedDemo);
        }

        /// <summary>
        /// Determine the appropriate display price label
        /// </summary>
        /// <param name="inventorySearch">Vehicle</param>
        /// <returns></returns>
        public static string DisplayPriceLabel(SoughtVehicle vehicle)
        {
            if (vehicle == null)
                return DEFAULT_PRICE_LABEL;

            return DisplayPriceLabel(vehicle.Price ?? 0, vehicle.Msrp, vehicle.InternetPrice, vehicle.NewUsedDemo);
        }

        /// <summary>
        /// Determine the appropriate display price label
        /// </summary>
        /// <param name="inventorySearch">Inventory search result</param>
        /// <returns></returns>
        public static string DisplayPriceLabel(InventorySearch inventorySearch)
        {
            if (inventorySearch == null)
                return DEFAULT_PRICE_LABEL;

            return DisplayPriceLabel(inventorySearch.Price, inventorySearch.Msrp, inventorySearch.InternetPrice, inventorySearch.VehicleType);
        }

        /// <summary>
        /// Determine the appropriate display price label
        /// </summary>
        /// <param name="retail">Retail price</param>
        /// <param name="msrp">MSRP</param>
        /// <param name="internet">Internet price</param>
        /// <param name="inventoryTypeCode">Inventory type code</param>
        /// <returns></returns>
        public static string DisplayPriceLabel(decimal retail, decimal msrp, decimal internet, string inventoryTypeCode)
        {
            // pricing priority rules placed pricing client prefers 4/28/2018
            if (retail > 0)
                return DEFAULT_PRICE_LABEL;
            else if (msrp > 0 && IsNew(inventoryTypeCode))
                return MSRP_PRICE_LABEL;
            else
                return DEFAULT_PRICE_LABEL;
        }

        /// <summary>
        /// Determine the price to be used in the SoughtVehilce after it has been discounted and optionally reprising with structured pricing being applied
        /// </summary>
        /// <param name="vehicle"></param>
        /// <param name="quote"></param>
        /// <returns></returns>
        public static string QuotePriceLabel(SoughtVehicle vehicle, QuoteCalculator quote)
        {
            if (vehicle == null || quote == null)
                return DEFAULT_PRICE_LABEL;

            return QuotePriceLabel(vehicle.Price ?? 0, vehicle.Msrp, quote.Price, vehicle.NewUsedDemo);
        }

        /// <summary>
        /// Determine the price to be used after it has been discounted and optionally reprising with structured pricing being applied
        /// </summary>
        /// <param name="retail"></param>
        /// <param name="msrp"></param>
        /// <param name="quote"></param>
        /// <param name="inventoryTypeCode"></param>
        /// <returns></returns>
        public static string QuotePriceLabel(decimal retail, decimal msrp, decimal quote, string inventoryTypeCode)
        {
            if (quote == retail)
                return DEFAULT_PRICE_LABEL;
            else if (quote == msrp && IsNew(inventoryTypeCode))
                return MSRP_PRICE_LABEL;
            else
                return DEFAULT_PRICE_LABEL;
        }

        /// <summary>
        /// Returns true if inventory type is new
        /// </summary>
        /// <param name="inventoryTypeCode">Inventory code</param>
        /// <returns>True if new</returns>
        public static bool IsNew(string inventoryTypeCode)
        {
            if (string.IsNullOrEmpty(inventoryTypeCode))
                return false;

            // Only "N", in any case, counts as new; used and demo codes and null give false.
            return inventoryTypeCode.Equals("N", StringComparison.OrdinalIgnoreCase);
        }
    }
}
