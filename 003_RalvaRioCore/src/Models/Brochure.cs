/*
 * Carries one brochure record: its company, activity and vehicle ids, VIN, chosen exterior and
 * interior colors, text, destination charge and internet price, display flags, and the list of
 * selected vehicle options.
 */
#region Namespace/usings
using RalvaRio.Util.Helpers;
using Newtonsoft.Json;
using System.Collections.Generic;
#endregion

namespace RalvaRio.Core.Models
{
    public class Brochure
    {
        public int Id { get; set; }
        public int CompanyId { get; set; }
        public Activity Activity { get; set; }
        public long ActivityId { get; set; }
        public int? VehicleId { get; set; }
        public string Vin { get; set; }
        public string Acode { get; set; }
        public string ExteriorColorId { get; set; }
        public VehicleColors ExteriorColor { get; set; }
        public string InteriorColorId { get; set; }
        public VehicleColors InteriorColor { get; set; }
        public string Text { get; set; }
        public decimal DestinationCharge { get; set; }
        public decimal InternetPrice { get; set; }
        public bool ShowPrice { get; set; }
        public bool UseVehiclePhoto { get; set; }

        /// <summary>
        /// Releases the option list through ListHelper and then nulls it, so code that reads
        /// SelectedVehicleOptions afterwards must handle null.
        /// </summary>
        public void Dispose()
        {
            if (SelectedVehicleOptions != null)
            {
                ListHelper.Dispose(SelectedVehicleOptions);
            }

            SelectedVehicleOptions = null;
        }

        /// <summary>
        /// Starts as an empty list, so a new instance has options that are not null until Dispose
        /// runs.
        /// </summary>
        public List<AutoDataOption> SelectedVehicleOptions { get; set; } = new List<AutoDataOption>();
    }
}
