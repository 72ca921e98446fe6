/*
 * Holds a reduced vehicle search row that offers the same binding, search, logging and conversion
 * members as InventorySearch, without a cache base type. A few members adapt its own fields to
 * those shared names: id reads VehicleId, IsPipeline reads PipeLine, IsEzTransfer reads
 * isEZTransfer, VehicleType turns NewUsed into a one-letter code, and ConvertedPrice returns
 * Price. Setting SearchString notifies MatchedSearch, which searches a JSON copy built on first
 * use. ConvertToSoughtVehicle and MapTo copy fields out into SoughtVehicle and RichTextVehicle.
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
    public class InventorySearchTrimmed : INotifyPropertyChanged, ILogItem
    {
        /// <summary>
        /// Cached JSON of this object; it is filled on the first VehicleJson read and is never
        /// cleared afterwards.
        /// </summary>
        string json;
        string searchString;
        bool isInInventory;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Company { get; set; }
        public int CompanyId { get; set; }
        public short Year { get; set; }
        public int MakeId { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Trim { get; set; }
        public string Vin { get; set; }
        public string StockNumber { get; set; }
        public string Status { get; set; }
        public int Age { get; set; }
        public decimal Price { get; set; }
        public decimal InternetPrice { get; set; }
        public int? Cost { get; set; }
        public decimal MSRP { get; set; }
        public int? GLBalance { get; set; }
        public string NewUsed { get; set; }
        public int Mileage { get; set; }
        /// <summary>
        /// Returns Price unchanged on every read; it lacks [JsonIgnore], so it appears in the JSON
        /// beside Price.
        /// </summary>
        public decimal ConvertedPrice
        {
            get
            {
                return Price;
            }
        }

        [JsonIgnore]
        public string VehicleType
        {
            get
            {
                // Exact, case-sensitive match: "New" gives "N", "Used" gives "U", and anything
                // else, including null or "new", gives an empty string.
                if(NewUsed == "New")
                {
                    return "N";
                }
                else if(NewUsed == "Used")
                {
                    return "U";
                }
                else
                {
                    return "";
                }
            }
        }


        [JsonIgnore]
        public bool IsInInventory
        {
            get { return isInInventory; }
            set
            {
                isInInventory = value;
                // The event is raised only after the field is stored; nothing is raised when no
                // handler is attached.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsInInventory"));
            }
        }


        [JsonIgnore]
        public decimal? DisplayPrice => VehicleRules.DisplayPrice(this);


        /// <summary>
        /// Null when DisplayPrice is null; otherwise formatted as currency in the current culture.
        /// </summary>
        [JsonIgnore]
        public string DisplayPriceFormatted => DisplayPrice?.ToString("C");


        [JsonIgnore]
        public string DisplayText => Year.ToString() + " " + Make + " " + Model;

        [JsonIgnore]
        public string VehicleYearMakeLine => Year.ToString() + " " + Make + " " + Status;


        [JsonIgnore]
        public string VehicleModelLine => Model + " " + Trim;


        [JsonIgnore]
        public string VehicleStockNumberLine => "STK: " + StockNumber;


        [JsonIgnore]
        public string VehicleAgeLine => "Days: " + Age.ToString();

        [JsonIgnore]
        public string ImageUrl => "https://www.vehicle-images.example/images/C_" + CompanyId.ToString() + "/200x100/vehicles/" + Vin + "-0.jpg";


        /// <summary>
        /// An empty SearchString matches everything. Otherwise a case-insensitive search runs over
        /// the JSON, so "used" matches NewUsed "Used", and "Make" matches every row through the
        /// property name.
        /// </summary>
        [JsonIgnore]
        public bool MatchedSearch => string.IsNullOrEmpty(SearchString) ? true : VehicleJson.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0;


        /// <summary>
        /// [JsonIgnore] on this, on MatchedSearch and on id keeps these out of SerializeObject,
        /// which would otherwise call back into this getter.
        /// </summary>
        [JsonIgnore]
        public string VehicleJson
        {
            get
            {
                // Built only once, so later edits are not seen by MatchedSearch.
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
                // match.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MatchedSearch"));
            }
        }


        [JsonIgnore]
        public string MileageString
        {
            get
            {
                if (Mileage > 0)
                {
                    // A ModelClass of "Heavy Equipment" switches the unit to hours: 1500 gives
                    // "1,500 hours" under en-US, and any other or missing class gives miles.
                    if (!string.IsNullOrEmpty(ModelClass) && ModelClass == "Heavy Equipment")
                    {
                        return Mileage.ToString("N0") + " hours";
                    }
                    else
                    {
                        return Mileage.ToString("N0") + " miles";
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Separate from the computed id below, because C# names are case-sensitive.
        /// </summary>
        public System.Nullable<int> Id { get; set; }

        public System.Nullable<int> ChildCompanyId { get; set; }

        public int OpportunityId { get; set; }

        public bool IsActive { get; set; }

        public bool VehicleJustAdded { get; set; }
        /// <summary>
        /// Backing flag for IsEzTransfer; it is serialized under this name, while IsEzTransfer is
        /// not.
        /// </summary>
        public bool isEZTransfer { get; set; }

        [JsonIgnore]
        public List<string> VehicleImages
        {
            get
            {
                // Null when Vin is empty or ChildCompanyId is unset; otherwise ten 400x200
                // addresses with suffixes -0 through -9.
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

        public bool PipeLine { get; set; }

        /// <summary>
        /// Read-only mirror of PipeLine; without [JsonIgnore] it is serialized as well.
        /// </summary>
        public bool IsPipeline
        {
            get
            {
                return PipeLine;
            }
        }

        [JsonIgnore]
        public bool IsEzTransfer
        {
            get
            {
                return isEZTransfer;
            }
        }

        public string ExteriorColor { get; set; }

        public string InteriorColor { get; set; }

        public string Location { get; set; }

        public string ModelClass { get; set; }

        public int VehicleId { get; set; }

        /// <summary>
        /// Mirrors VehicleId and is kept out of the JSON, so ConvertToSoughtVehicle and MapTo both
        /// use VehicleId as the identifier.
        /// </summary>
        [JsonIgnore]
        public int id
        {
            get
            {
                return VehicleId;
            }
        }


        public string LogValue => DisplayText;


        /// <summary>
        /// Builds a new SoughtVehicle with VehicleId as SoughtVehicleId, MSRP as Msrp and the
        /// one-letter VehicleType as NewUsedDemo; IsNewVehicle and MaxMileage are left null.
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
                Msrp = MSRP,
                InternetPrice = InternetPrice,
                VehicleYear = Year,
                VehicleModel = Model,
                VehicleMake = Make,
                VehicleMakeId = MakeId,
                VehicleTrim = Trim,
                StockNumber = StockNumber,
                NewUsedDemo = VehicleType
            };
        }

        /// <summary>
        /// Fills the given RichTextVehicle in place; Title is DisplayText plus Trim, and Mileage
        /// may read in hours for heavy equipment.
        /// </summary>
        public void MapTo(RichTextVehicle richTextVehicle)
        {
            richTextVehicle.VehicleId = id;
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
