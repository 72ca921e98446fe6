/*
 * Bundles the identifiers and related customer and opportunity objects for a vehicle detail
 * request; disposing it disposes both objects and clears the references.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class VehicleDetailsParameters : IDisposable
    {
        public int VehicleId { get; set; }
        public ALNOVIACustomer Customer { get; set; }
        public Opportunity Opportunity { get; set; }
        public string VIN { get; set; }
        public string StockNumber { get; set; }

        /// <summary>
        /// Defaults to true, so the vehicle counts as lot visible unless a caller sets it false.
        /// </summary>
        private bool lotVisible = true;

        public bool LotVisible {
            get { return lotVisible; }
            set { lotVisible = value; }
        }

        public void Dispose()
        {
            // The null-conditional calls skip whichever object was never set.
            Customer?.Dispose();
            Opportunity?.Dispose();
            Customer = null;
            Opportunity = null;
        }
    }
}
