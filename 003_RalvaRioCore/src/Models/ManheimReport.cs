/*
 * Holds auction pricing and vehicle style results together with loading and error flags, and turns
 * that state into a status message for display.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    public class ManheimReport
    {
        public PricingData PriceData { get; set; }
        public List<VehicleStyle> VehicleStyles { get; set; }
        public bool IsLoadingData { get; set; }
        public bool HasErrors { get; set; }
        /// <summary>
        /// Data counts as present only when PriceData exists and at least one of its four figures
        /// is above zero; a null figure compares as false, so all-null or all-zero figures give
        /// false.
        /// </summary>
        public bool HasData
        {
            get
            {
                return 
                    (
                        PriceData != null &&
                        (
                            PriceData.CurrentWeekAuctionAverage > 0 ||
                            PriceData.CurrentWeekAuctionAbove > 0 ||
                            PriceData.CurrentWeekAuctionBelow > 0 ||
                            PriceData.AverageAuctionMileage > 0
                        )
                    );
            }
        }
        /// <summary>
        /// Checks loading first, then errors, then missing data, so a report still loading shows
        /// the loading text even when HasErrors is also set; null means the data is ready to show.
        /// </summary>
        public string Message
        {
            get
            {
                if (IsLoadingData)
                    return "Retrieving auction data...";
                else if (HasErrors)
                    return "The auction data could not be retrieved due to an exception.";
                else if (!HasData)
                    return "No auction data found.";
                else
                    return null;
            }
        }

        public class VehicleStyle
        {
            public int StyleId { get; set; }
            public string Style { get; set; }
        }

        public class PricingData
        {
            public decimal? CurrentWeekAuctionAverage { get; set; }
            public decimal? CurrentWeekAuctionAbove { get; set; }
            public decimal? CurrentWeekAuctionBelow { get; set; }
            public int? AverageAuctionMileage { get; set; }
        }
    }
}
