/*
 * Gathers what one summary row shows: the customer, opportunity id, sought vehicle with its image,
 * label and description, and the test drive summary behind it. MilesDriven and StartDateTime read
 * through to Summary, and Dispose releases the customer, vehicle and summary.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class TestDriveSummaryRowModel : IDisposable
    {
        #region "properties"
        public ALNOVIACustomer Customer { get; set; }
        public int OpptyId { get; set; }
        public SoughtVehicle SoughtVehicle { get; set; }
        public string VehicleImageUrl { get; set; }
        public string VehicleLabel { get; set; }
        public string VehicleDescription { get; set; }
        /// <summary>
        /// Returns 0 when no summary is attached, otherwise the summary's DistanceTraveled, not
        /// DistanceTraveledDouble.
        /// </summary>
        public double MilesDriven
        {
            get
            {
                if (this.Summary == null)
                {
                    return 0.00;
                }

                return this.Summary.DistanceTraveled;
            }
        }
        /// <summary>
        /// Falls back to default(DateTime), midnight on 1 January of year 1, when there is no
        /// summary or it has no start time, so a missing start reads as that value.
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                if (this.Summary == null || this.Summary.StartTime.HasValue == false)
                {
                    return new DateTime();
                }

                return this.Summary.StartTime.Value;
            }
        }
        public TestDriveSummary Summary { get; set; }
        #endregion "properties"

        #region "constructors and destructors"
        #endregion "constructors and destructors"

        #region "event handlers"
        #endregion "event handlers"

        #region "public methods"
        #endregion "public methods"

        #region "private methods"
        #endregion "private methods"

        #region "helpers and misc"
        public void Dispose()
        {
            // Each member is disposed before its reference is cleared, and the null-conditional
            // calls let Dispose run when a member was never set or is already cleared.
            this.Customer?.Dispose();
            this.Customer = null;
            
            this.SoughtVehicle?.Dispose();
            this.SoughtVehicle = null;
            
            this.Summary?.Dispose();
            this.Summary = null;
        }
        #endregion "helpers and misc"
    }
}
