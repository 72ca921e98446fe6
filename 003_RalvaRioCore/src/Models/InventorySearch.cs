/*
 * Holds one vehicle row from an inventory search, cacheable through its base type, and exposes it
 * for data binding, logging and conversion. Raw fields come in through settable properties.
 * Properties marked [JsonIgnore] derive display lines, a formatted price, image addresses and a
 * search match from those fields. Setting SearchString raises PropertyChanged for MatchedSearch,
 * which compares the text against a JSON copy of the object built once on first need.
 * ConvertToSoughtVehicle and MapTo copy selected fields into a new SoughtVehicle or an existing
 * RichTextVehicle.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RalvaRio.Core.Models
{
    public class InventorySearch : CacheableObject<InventorySearch>, INotifyPropertyChanged, ILogItem
    {
        /// <summary>
        /// Cached JSON of this object; it is filled on the first VehicleJson read and is never
        /// cleared afterwards.
        /// </summary>
        string json;
        string searchString;
        bool isInInventory;

        /// <summary>
        /// The new modifier hides an inherited static Endpoint so this type reports its own value;
        /// Json.NET does not serialize static members.
        /// </summary>
        public static new string Endpoint => "InventorySearch";

        public event PropertyChangedEventHandler PropertyChanged;

        [CacheKey]
        public int id { get; set; }

        [LastUpdateField]
        public DateTime? LastEditDate { get; set; }
        public DateTime Acquired { get; set; }
        public int Age { get; set; }
        public short AppraisalPhotoCount { get; set; }
        public decimal AppraisalValue { get; set; }
        public DateTime Appraised { get; set; }
        public string AppraiserFirstName { get; set; }
        public string AppraiserLastName { get; set; }
        public short BookedVehicle { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int CoreStockingLevelPriceBand1 { get; set; }
        public int CoreStockingLevelPriceBand2 { get; set; }
        public int CoreStockingLevelPriceBand3 { get; set; }
        public int CoreStockingLevelPriceBand4 { get; set; }
        public int CoreStockingLevelPriceBand5 { get; set; }
        public decimal Cost { get; set; }
        public int Distance { get; set; }
        public string DmsStatus { get; set; }
        public string ExteriorColor { get; set; }
        public bool IsFacebookPosted { get; set; }
        public bool IsGeneric { get; set; }
        public int RowColorArgb { get; set; }
        public string InteriorColor { get; set; }
        public decimal Invoice { get; set; }
        public string Location { get; set; }
        public string Make { get; set; }
        public int MakeId { get; set; }
        public int Mileage { get; set; }
        public string Model { get; set; }
        public int ModelClassId { get; set; }
        public string ModelClass { get; set; }
        public int ModelId { get; set; }
        public string ModelNumber { get; set; }
        public decimal Msrp { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public int ParentCompanyId { get; set; }
        public int PreviousVehicleId { get; set; }
        public decimal Price { get; set; }
        public decimal InternetPrice { get; set; }
        public decimal ReconAmount { get; set; }
        public short RetailPhotoCount { get; set; }
        public string SalespersonFirstName { get; set; }
        public string SalespersonLastName { get; set; }
        public DateTime SoldDate { get; set; }
        public string Status { get; set; }
        public string StockNumber { get; set; }
        public string Trim { get; set; }
        public bool IsTwitterPosted { get; set; }
        public bool IsEzTransfer { get; set; }
        public bool IsPipeline { get; set; }
        public int VehicleId { get; set; }
        public string VehicleType { get; set; }
        public string Vin { get; set; }
        public short Year { get; set; }


        [JsonIgnore]
        public bool IsInInventory
        {
            get { return isInInventory; }
            set
            {
                isInInventory = value;
                // The event is raised only after the field is stored, so handlers that read the
                // property see the new value; nothing is raised when no handler is attached.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsInInventory"));
            }
        }


        [JsonIgnore]
        public decimal? DisplayPrice => VehicleRules.DisplayPrice(this);


        [JsonIgnore]
        public string DisplayPriceFormatted => DisplayPrice?.ToString("C");


        /// <summary>
        /// Year, Make and Model joined by spaces, e.g. 2019, Honda, Civic gives "2019 Honda Civic";
        /// a null Make or Model leaves an empty gap.
        /// </summary>
        [JsonIgnore]
        public string DisplayText => Year.ToString() + " " + Make + " " + Model;

        /// <summary>
        /// Status sits on the year line here, not on the model line.
        /// </summary>
        [JsonIgnore]
        public string VehicleYearMakeLine => Year.ToString() + " " + Make + " " + Status;


        [JsonIgnore]
        public string VehicleModelLine => Model + " " + Trim;


        [JsonIgnore]
        public string VehicleStockNumberLine => "STK: " + StockNumber;


        [JsonIgnore]
        public string VehicleAgeLine => "Days: " + Age.ToString();

        /// <summary>
        /// Points at the first image (suffix -0) in the 200x100 size, with CompanyId and Vin placed
        /// into the path; the address is rebuilt on each read.
        /// </summary>
        [JsonIgnore]
        public string ImageUrl => "https://www.vehicle-images.example/images/C_" + CompanyId.ToString() + "/200x100/vehicles/" + Vin + "-0.jpg";


        /// <summary>
        /// An empty or null SearchString matches every vehicle. Otherwise the text is found
        /// case-insensitively anywhere in the JSON, property names included, so "civic" matches
        /// Model "Civic" and "Make" matches every row.
        /// </summary>
        [JsonIgnore]
        public bool MatchedSearch => string.IsNullOrEmpty(SearchString) ? true : VehicleJson.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0;


        /// <summary>
        /// [JsonIgnore] here and on MatchedSearch keeps SerializeObject from reading these
        /// properties while serializing, which would call back into this getter.
        /// </summary>
        [JsonIgnore]
        public string VehicleJson
        {
            get
            {
                // Built only once, so edits to other properties after the first read are not seen
                // by MatchedSearch.
                if (string.IsNullOrEmpty(json))
                    json = JsonConvert.SerializeObject(this);
                return json;
            }
        }


        [JsonIgnore]
        public string SearchString
        {
            get { return searchString; }
            set
            {
                searchString = value;
                // Announces MatchedSearch rather than SearchString, so bound views re-evaluate the
                // match whenever the search text changes.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MatchedSearch"));
            }
        }


        [JsonIgnore]
        public string MileageString
        {
            get
            {
                // Zero or negative mileage shows as empty text; 12345 becomes "12,345 miles" under
                // an en-US culture.
                if (Mileage > 0)
                    return Mileage.ToString("N0") + " miles";
                return "";
            }
        }

        /// <summary>
        /// Separate from the lower-case id above, because C# names are case-sensitive; both are
        /// serialized.
        /// </summary>
        public System.Nullable<int> Id { get; set; }

        public System.Nullable<int> ChildCompanyId { get; set; }

        public int OpportunityId { get; set; }

        public bool IsActive { get; set; }

        public bool VehicleJustAdded { get; set; }

        [JsonIgnore]
        public List<string> VehicleImages
        {
            get
            {
                // Returns null, not an empty list, when Vin is empty or ChildCompanyId is unset.
                // Otherwise it gives ten addresses in the 400x200 size with suffixes -0 through
                // -9, using ChildCompanyId rather than CompanyId.
                if (!string.IsNullOrEmpty(Vin))
                    if (ChildCompanyId != null)
                        return new List<string>() {
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-0.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-1.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-2.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-3.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-4.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-5.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-6.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-7.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-8.jpg",
                        "https://www.vehicle-images.example/images/C_" + ChildCompanyId.ToString() + "/400x200/vehicles/" + Vin + "-9.jpg"
                    };
                return null;
            }
        }

        /// <summary>
        /// Log entries show the year, make and model line.
        /// </summary>
        public string LogValue => DisplayText;


        /// <summary>
        /// Builds a new SoughtVehicle with id as SoughtVehicleId and VehicleType as NewUsedDemo;
        /// IsNewVehicle and MaxMileage are left null.
        /// </summary>
        public SoughtVehicle ConvertToSoughtVehicle()
        {
            return new SoughtVehicle()
            {
                Vin = Vin,
                ChildCompanyId = ChildCompanyId,
                SoughtVehicleId = id,
                IsActive = IsActive,
                IsNewVehicle = null,
                MaxMileage = null,
                Mileage = Mileage,
                OpportunityId = OpportunityId,
                Price = Price,
                Msrp = Msrp,
                InternetPrice = InternetPrice,
                VehicleYear = Year,
                VehicleModel = Model,
                VehicleMake = Make,
                VehicleMakeId = MakeId,
                VehicleModelId = ModelId,
                VehicleTrim = Trim,
                StockNumber = StockNumber,
                NewUsedDemo = VehicleType
            };
        }

        /// <summary>
        /// Fills the given RichTextVehicle in place from display forms: Title is DisplayText plus
        /// Trim, Price is the formatted display price (possibly null), and Mileage is
        /// MileageString.
        /// </summary>
        public void MapTo(RichTextVehicle richTextVehicle)
        {
            richTextVehicle.VehicleId = VehicleId;
            richTextVehicle.CompanyId = CompanyId;
            richTextVehicle.Title = DisplayText + " " + Trim;
            richTextVehicle.Price = DisplayPriceFormatted;
            richTextVehicle.VIN = Vin;
            richTextVehicle.StockNumber = StockNumber;
            richTextVehicle.ExteriorColor = ExteriorColor;
            richTextVehicle.InteriorColor = InteriorColor;
            richTextVehicle.Mileage = MileageString;
            richTextVehicle.ImageUrl = ImageUrl;
        }
    }
}
