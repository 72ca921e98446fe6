/*
 * Models vehicle history results from CarFax and AutoCheck reports. The CarFax report also exposes
 * display text and a Xamarin.Forms colour, both derived from IncidentExists, and JsonIgnore keeps
 * them out of serialized JSON.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
    public class VehicleHistory
    {
        public int id { get; set; }
        public CarFaxReport CarfaxResults { get; set; }
        public AutoCheckReport AutoCheckResults { get; set; }
    }

    public class CarFaxReport
    {
        public int id { get; set; }
        public bool IncidentExists { get; set; }
        public bool AccidentExists { get; set; }
        public int NumberOfOwners { get; set; }
        public bool RequestCancelled { get; set; }
        public int MostRecentMileage { get; set; }
        /// <summary>
        /// This is nullable, so a missing date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? LastRecordDate { get; set; }
        public int NumberOfRecords { get; set; }
        public string ReportLink { get; set; }
        [JsonIgnore]
        public string IncidentText
        {
            get
            {
                // Only IncidentExists drives this text; AccidentExists is not considered.
                if(IncidentExists)
                {
                    return "Issue Exists";
                }
                return "No Issues Exist";
            }
        }
        [JsonIgnore]
        public Color IncidentColor
        {
            get
            {
                // Red when an incident exists and green otherwise, matching the IncidentText
                // branches.
                if (IncidentExists)
                {
                    return Color.Red;
                }
                return Color.Green;
            }
        }

    }

    public class AutoCheckReport
    {
        public string ReportLink { get; set; }
        public int Score { get; set; }
    }
}
