using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The market prices of a vehicle (MarketVehicles endpoint): the comparable vehicles by trim
    /// and the search radii the server offers.
    /// </summary>
    public class MarketVehicleSummary : BaseBindableObject
    {
        private bool isLoadingData;
        private bool hasErrors;
        private MarketTrim selectedTrim;

        public class MarketTrim
        {
            public string Trim { get; set; }
            public List<MarketVehicle> Vehicles { get; set; }
        }

        public class MarketRadius
        {
            public int? Value { get; set; }
            public string Display { get; set; }
        }

        public List<MarketTrim> Trims { get; set; }

        public List<int> Radii { get; set; }

        [JsonIgnore]
        public List<MarketRadius> RadiusList { get; private set; }

        [JsonIgnore]
        public MarketTrim SelectedTrim
        {
            get => selectedTrim;
            set { selectedTrim = value; RaisePropertyChanged(nameof(SelectedTrim)); }
        }

        [JsonIgnore]
        public bool IsLoadingData
        {
            get => isLoadingData;
            set { isLoadingData = value; RaisePropertyChanged(nameof(IsLoadingData)); }
        }

        [JsonIgnore]
        public bool HasErrors
        {
            get => hasErrors;
            set { hasErrors = value; RaisePropertyChanged(nameof(HasErrors)); }
        }

        /// <summary>
        /// Drops trims without a name and, in each trim, vehicles that are missing.
        /// </summary>
        public void Cleanse()
        {
            Trims = Trims?.Where(t => t != null && !string.IsNullOrWhiteSpace(t.Trim)).ToList();
            foreach (var trim in Trims ?? new List<MarketTrim>())
            {
                trim.Vehicles = trim.Vehicles?.Where(v => v != null).ToList();
            }
        }

        /// <summary>
        /// One picker entry per radius in miles, smallest first.
        /// </summary>
        public void CreateRadiusList(List<int> radii)
        {
            RadiusList = radii?.Distinct().OrderBy(r => r).Select(r => new MarketRadius { Value = r, Display = $"{r} miles" }).ToList()
                ?? new List<MarketRadius>();
        }
    }
}
