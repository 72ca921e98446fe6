/*
 * Display helpers over one past deal of a customer, plus the vehicle classes it refers to. The
 * computed properties turn raw deal fields into text for a list row.
 */
using static RalvaRio.Util.Helpers.UtilsHelper;

using System;

namespace RalvaRio.Core.Models
{
    public class CustomerHistory
    {
        public int DealId { get; set; }

        public string Salesperson { get; set; }

        public DateTime ProspectIn { get; set; }

        public DateTime? ClosedDate { get; set; }

        public string SubStatus { get; set; }

        public string Status { get; set; }

        public string Company { get; set; }

        public CustomerPurchaseVehicle HistoryPurchasedVehicle { get; set; }
        public CustomerHistoryVehicleSought HistoryVehicleSought { get; set; }

        /// <summary>
        /// A purchased vehicle takes priority over a sought one. Either is shown as year, make and
        /// model on three lines. A null sought Year leaves the first line empty, and with neither
        /// vehicle the text is "N/A".
        /// </summary>
        public string Vehicle
        {
            get
            {
                if (HistoryPurchasedVehicle != null)
                    return $"{HistoryPurchasedVehicle.Year}\n{HistoryPurchasedVehicle.Make}\n{HistoryPurchasedVehicle.Model}";

                else if (HistoryVehicleSought != null)
                    return $"{HistoryVehicleSought.Year}\n{HistoryVehicleSought.Make}\n{HistoryVehicleSought.Model}";

                else
                    return "N/A";
            }
        }

        public string FormattedDate
        {
            get
            {
                // The "d" pattern is the current culture's short date.
                return ProspectIn.ToString("d");
            }
        }

        public string FormattedClosedDate
        {
            get
            {
                // Falls back to ProspectIn when there is no close date or it holds
                // DateTime.MinValue, so an open deal shows its prospect-in date here too.
                return (ClosedDate == null || ClosedDate == DateTime.MinValue ? ProspectIn : ClosedDate.Value).ToString("d");
            }
        }
    }

    public class CustomerPurchaseVehicle
    {
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string VIN { get; set; }
        public string NewUsed { get; set; }
        public decimal PurchasePrice { get; set; }
        public DateTime PurchaseDate { get; set; }
        public int VehicleId { get; set; }
    }

    public class CustomerHistoryVehicleSought
    {
        public int? Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Trim { get; set; }
        public string VIN { get; set; }
        public string NewUsed { get; set; }
        public int? MaxMileage { get; set; }
    }
}
