/*
 * Wraps one vehicle trim record read from JSON and turns its loosely keyed option lists into
 * display strings, colors and photo URLs. The settable properties carry the deserialized data,
 * while every computed property is marked JsonIgnore and recomputes on each read. Most of them
 * search VehicleOptions through one of two private lookups: an exact case-insensitive
 * category-and-title match, or a category match plus a title that contains every word. Many
 * features chain the second lookup across several categories in a fixed order and stop at the
 * first result other than the "N/A" sentinel. Dispose releases the three collections and nulls
 * them, after which lookups fall back to their empty results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.WindowsSpecific;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Nothing here is cached, so each getter reads the current contents of the lists. Replacing
    /// VehicleOptions or VehicleColors at any time changes what the next read returns.
    /// </summary>
    public class VehicleManufactureData:IDisposable
    {
        public int Id { get; set; }

        /// <summary>
        /// Source for ExteriorPhotoUrls and InteriorPhotoUrls. Only the first container with a
        /// matching PhotoType is ever read.
        /// </summary>
        public List<OemStockVehiclePhoto> OemStockVehiclePhotos { get; set; }
        /// <summary>
        /// Searched by both private lookups. Each entry needs a non-null Category, because the
        /// category match calls ToLowerInvariant on it for every entry scanned before a match.
        /// </summary>
        public List<VehicleOptions> VehicleOptions { get; set; }
        /// <summary>
        /// Filtered by Type against the ColorTypes constants to build ExteriorColors and
        /// InteriorColors.
        /// </summary>
        public List<VehicleColors> VehicleColors { get; set; }



        public string Acode { get; set; }
        public string TrimDesc { get; set; }
        public string RealTrim { get; set; }
        public string VarDesc { get; set; }
        public string AutodataTrimDesc { get; set; }
        public string RevCode { get; set; }
        public string Image { get; set; }
        public decimal MSRP { get; set; }
        public string VehSegment { get; set; }
        public decimal GVWR { get; set; }
        public string AirTaxOptions { get; set; }
        public string AirTaxStd { get; set; }
        public int Cylinders { get; set; }
        public string DriveType { get; set; }
        public string CabType { get; set; }
        public string Wheelbase { get; set; }
        public string BoxLength { get; set; }
        public string BodyStyle { get; set; }
        public string DutyType { get; set; }
        public string DRW { get; set; }
        public int Doors { get; set; }
        public string MaxRev { get; set; }
        public string BasePackage { get; set; }
        public string Embargo { get; set; }
        public string Flags { get; set; }
        public string TranslateNote { get; set; }
        public string OEMCabType { get; set; }
        public double CityMPG { get; set; }
        public double HwyMPG { get; set; }
        public double CityLP100km { get; set; }
        public double HwyLP100km { get; set; }
        public string Standard { get; set; }
        public string EngOptCode { get; set; }
        public string EngOptLevel { get; set; }
        public string TransOptCode { get; set; }
        public string TransOptLevel { get; set; }
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Review { get; set; }
        public string Engine { get; set; }
        public decimal DestinationCharge { get; set; }
        public string EVDTransmission { get; set; }
        public string Transmission { get; set; }

        /// <summary>
        /// Marked JsonIgnore like every computed member below, so Json.NET leaves these get-only
        /// values out of serialized output.
        /// </summary>
        [JsonIgnore]
        public string VehicleMpg
        {
            get 
            {                
                // The average uses Math.Round with its default midpoint rule, which rounds halves
                // to even. For example, CityMPG 21 and HwyMPG 28 average to 24.5, which rounds to
                // 24, giving "21 City / 28 Hwy / 24 Avg".
                return $"{CityMPG} City / {HwyMPG} Hwy / {Math.Round((CityMPG + HwyMPG) / 2,0).ToString()} Avg";
            }
        }

        [JsonIgnore]
        public string EngineHorsePower
        {
            get 
            {
                // Exact title match inside the "Engine" category. A missing category, title or
                // empty Data all yield "N/A".
                return QueryVehicleDataOptions("Engine", "Horse Power");
            }
        }

        [JsonIgnore]
        public string EngineMaxHorsePower
        {
            get
            {
                return QueryVehicleDataOptions("Engine", "Max RPM");
            }
        }

        /// <summary>
        /// Concatenates without checking either part, so a vehicle with neither value reads
        /// "N/A@N/A".
        /// </summary>
        [JsonIgnore]
        public string EngineTotalHorsePower => EngineHorsePower + "@" + EngineMaxHorsePower;

        [JsonIgnore]
        public string SeatingCapacity
        {
            get 
            {
                // The lowercase title still matches because QueryVehicleDataOptions lowercases
                // both sides before comparing.
                return QueryVehicleDataOptions("Seats", "seating capacity");
            }
        }

        /// <summary>
        /// Cylinders is an int, so a vehicle without cylinder data shows "0 Cylinder" rather than
        /// "N/A".
        /// </summary>
        [JsonIgnore]
        public string EngineHorsePowerTitle => EngineHorsePower + " " + Engine + " " + Cylinders.ToString() + " Cylinder";

        /// <summary>
        /// With no seating data this reads "N/A Passengers", since SeatingCapacity returns the
        /// sentinel rather than null.
        /// </summary>
        [JsonIgnore]
        public string Passengers => SeatingCapacity + " Passengers";

        [JsonIgnore]
        public string EngineDisplacement
        {
            get
            {
                return QueryVehicleDataOptions("Engine", "Displacement");
            }
        }

        [JsonIgnore]
        public string EngineTorque
        {
            get
            {
                return QueryVehicleDataOptions("Engine", "Torque");
            }
        }

        [JsonIgnore]
        public string EngineMaxTorque
        {
            get
            {
                return QueryVehicleDataOptions("Engine", "Max Torque RPM");
            }
        }

        [JsonIgnore]
        public string EngineAllTorque => EngineTorque + "@" + EngineMaxTorque;

        [JsonIgnore]
        public string ApproachAngleDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Angle of Approach");
            }
        }

        [JsonIgnore]
        public string DepartureAngleDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Angle of Departure");
            }
        }

        [JsonIgnore]
        public string BedLengthDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Bed Length Measurement");
            }
        }

        [JsonIgnore]
        public string FrontHeadDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Front Head Room");
            }
        }

        [JsonIgnore]
        public string FrontHipDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Front Hip Room");
            }
        }

        [JsonIgnore]
        public string FrontLegAngleDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Front Leg Room");
            }
        }

        [JsonIgnore]
        public string FrontShoulderDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Front Shoulder Room");
            }
        }

        [JsonIgnore]
        public string FrontTrackDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Front track");
            }
        }

        [JsonIgnore]
        public string OverallHeightDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Overall height");
            }
        }

        [JsonIgnore]
        public string OverallLengthDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Overall Length");
            }
        }

        [JsonIgnore]
        public string OverallWidthDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Overall Width");
            }
        }

        [JsonIgnore]
        public string RearHeadDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Rear Head Room");
            }
        }

        [JsonIgnore]
        public string RearHipDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Rear Hip Room");
            }
        }

        [JsonIgnore]
        public string RearLegDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Rear Leg Room");
            }
        }

        [JsonIgnore]
        public string RearShoulderDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Rear Shoulder Room");
            }
        }

        [JsonIgnore]
        public string RearTrackDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Rear track");
            }
        }

        [JsonIgnore]
        public string WheelbaseDimention
        {
            get
            {
                return QueryVehicleDataOptions("Dimensions", "Wheelbase");
            }
        }

        [JsonIgnore]
        public string AirbagDeploymentNotification
        {
            get
            {
                // Internal Options is tried first, and Other Options only when that search yields
                // the sentinel. Data that literally equals "N/A" is indistinguishable from a miss
                // and also moves on to the next category.
                string airbags= QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Airbag");
                if(airbags != "N/A")
                {
                    return airbags;
                }
                // The second search's result is returned as is, so "N/A" here means neither
                // category had a title containing "airbag".
                airbags = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Airbag");
                return airbags;
            }
        }

        [JsonIgnore]
        public string EmergencyServices
        {
            get
            {
                // The fallback order is by phrase first: "Emergency Notification" is tried in both
                // categories before the second phrase is tried in either. A phrase match in Other
                // Options therefore outranks a second-phrase match in Internal Options.
                string services = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Emergency Notification");
                if(services != "N/A")
                {
                    return services;
                }
                services = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Emergency Notification");
                if(services != "N/A")
                {
                    return services;
                }
                // Each space-separated word must appear somewhere in the option title. A
                // single-word phrase therefore matches any title that contains it.
                services = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "OnStar");
                if(services != "N/A")
                {
                    return services;
                }
                services = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "OnStar");
                return services;
            }
        }

        [JsonIgnore]
        public string StolenVehicleTracking
        {
            get
            {
                // Both words "theft" and "track" must appear in one title, in any order, within
                // the "Regionals" category only.
                return QueryVehicleDataOptionsContainsTextInTitle("Regionals", "Theft Track");
            }
        }

        [JsonIgnore]
        public string ABSSafety
        {
            get
            {
                // The category string must match the stored category exactly, apart from letter
                // case.
                return QueryVehicleDataOptions("Safety and Performance for CarsProd", "Antilock Brakes");
            }
        }

        [JsonIgnore]
        public string ABSFourWheelSafety
        {
            get
            {
                return QueryVehicleDataOptions("Safety and Performance for CarsProd", "Four-wheel antilock brakes");
            }
        }

        [JsonIgnore]
        public string HeadairbagSafety
        {
            get
            {
                return QueryVehicleDataOptions("Safety and Performance for CarsProd", "Head airbag");
            }
        }

        [JsonIgnore]
        public string SideairbagSafety
        {
            get
            {
                return QueryVehicleDataOptions("Safety and Performance for CarsProd", "Side airbag");
            }
        }

        [JsonIgnore]
        public string StabilitycontrolSafety
        {
            get
            {
                return QueryVehicleDataOptions("Safety and Performance for CarsProd", "Stability control");
            }
        }

        [JsonIgnore]
        public string TractioncontrolSafety
        {
            get
            {
                return QueryVehicleDataOptions("Safety and Performance for CarsProd", "Traction control");
            }
        }

        [JsonIgnore]
        public string EngineFuelType
        {
            get
            {
                return QueryVehicleDataOptions("Engine", "Fuel Type");
            }
        }

        [JsonIgnore]
        public string DriverairbagsSafety
        {
            get
            {
                return QueryVehicleDataOptions("Airbags", "Driver Airbag");
            }
        }

        [JsonIgnore]
        public string HeadAirbagsSafety
        {
            get
            {
                return QueryVehicleDataOptions("Airbags", "Head airbags");
            }
        }

        [JsonIgnore]
        public string PassengerAirbagSafety
        {
            get
            {
                return QueryVehicleDataOptions("Airbags", "Passenger Airbag");
            }
        }

        [JsonIgnore]
        public string ABSBrakesSafety
        {
            get
            {
                return QueryVehicleDataOptions("Brakes", "ABS");
            }
        }

        [JsonIgnore]
        public string BrakingassistSafety
        {
            get
            {
                return QueryVehicleDataOptions("Brakes", "Braking assist");
            }
        }

        [JsonIgnore]
        public string FrontBrakesSafety
        {
            get
            {
                return QueryVehicleDataOptions("Brakes", "Front brakes");
            }
        }

        [JsonIgnore]
        public string ChildSafetyLocks
        {
            get
            {
                return QueryVehicleDataOptions("Child Safety", "Child safety locks");
            }
        }

        [JsonIgnore]
        public string AntitheftAlarmSafety
        {
            get
            {
                return QueryVehicleDataOptions("Security", "Anti-theft alarm system");
            }
        }

        [JsonIgnore]
        public string EngineImmobilizerSafety
        {
            get
            {
                return QueryVehicleDataOptions("Security", "engine immobilizer");
            }
        }

        /// <summary>
        /// Returns the Data of the first option whose Category and then Title equal the arguments,
        /// ignoring case. It returns "N/A" for every failure: no options, no such category, no
        /// options in it, no such title, or null or empty Data. Only the first matching category is
        /// searched, so a title stored under a second entry with the same category name is never
        /// found.
        /// </summary>
        private string QueryVehicleDataOptions(string category, string title)
        {
            // Guards the LINQ calls below against a null list and gives callers the shared
            // sentinel instead of null.
            if (VehicleOptions == null || VehicleOptions.Count == 0)
            {
                return "N/A";
            }

            // ToLowerInvariant on both sides gives a culture-independent, case-insensitive
            // equality. A stored "ENGINE" matches the argument "Engine".
            var selectedCategory = VehicleOptions.FirstOrDefault(f => f.Category.ToLowerInvariant().Equals(category.ToLowerInvariant()));

            // A category can exist with a null or empty Options collection. Both cases return the
            // sentinel before FirstOrDefault is reached.
            if (selectedCategory == null || selectedCategory.Options == null || selectedCategory.Options.Count() == 0)
            {
                return "N/A";
            }

            // Each option scanned before a match must have a non-null Title for the
            // ToLowerInvariant call to succeed.
            var selectedTitle = selectedCategory.Options.FirstOrDefault(f => f.Title.ToLowerInvariant().Equals(title.ToLowerInvariant()));

            // An empty Data string is reported as "N/A", so callers never receive an empty display
            // value.
            if (selectedTitle == null || string.IsNullOrEmpty(selectedTitle.Data))
            {
                return "N/A";
            }
            else
            {
                return selectedTitle.Data;
            }

        }

        /// <summary>
        /// Works like QueryVehicleDataOptions for the category, but the title argument is a set of
        /// words. The first option whose Title contains every word, ignoring case and order, wins.
        /// This lets the same phrase match differently worded titles across categories.
        /// </summary>
        private string QueryVehicleDataOptionsContainsTextInTitle(string category, string title)
        {

            if (VehicleOptions == null || VehicleOptions.Count == 0)
            {
                return "N/A";
            }

            var selectedCategory = VehicleOptions.FirstOrDefault(f => f.Category.ToLowerInvariant().Equals(category.ToLowerInvariant()));

            if (selectedCategory == null || selectedCategory.Options == null || selectedCategory.Options.Count() == 0)
            {
                return "N/A";
            }

            // Splits on single spaces only. A double space produces an empty element, which every
            // title contains, so it does not block a match.
            var splitTitles = title.Split(' ');

            // All() requires every word to be present as a substring. For example, "Push Button
            // Start" matches "Start, Push Button" or "Push Button Start Engine" but not "Push
            // Start". Substring matching also lets "Season" match "All-Season".
            var selectedTitle = selectedCategory.Options.FirstOrDefault(f => splitTitles.All(f1=> f.Title.ToLowerInvariant().Contains(f1.Trim().ToLowerInvariant())));



            if (selectedTitle == null || string.IsNullOrEmpty(selectedTitle.Data))
            {
                return "N/A";
            }
            else
            {
                return selectedTitle.Data;
            }
        }

        /// <summary>
        /// Replaces every ".jpg" occurrence, with case-sensitive matching, so ".JPG" is left
        /// unchanged. A null Image gives "N/A".
        /// </summary>
        [JsonIgnore]
        public string PNGImage => Image?.Replace(".jpg",".png") ?? "N/A";

        /// <summary>
        /// This and the other constant "N/A" members return the same sentinel as a failed lookup,
        /// so callers cannot tell them apart from missing data.
        /// </summary>
        [JsonIgnore]
        public string Vin => "N/A";

        [JsonIgnore]
        public string StockNumber => "N/A";

        [JsonIgnore]
        public string ModelCode => "N/A";
            
        [JsonIgnore]
        public string Mileage => "N/A";
            
        [JsonIgnore]
        public string ExteriorColor => "N/A";
            
        /// <summary>
        /// Performs the same lookup as EngineFuelType, so the two always return the same value.
        /// </summary>
        [JsonIgnore]
        public string FuelType => QueryVehicleDataOptions("Engine", "Fuel Type");
            
        [JsonIgnore]
        public string Invoice => "N/A";

        [JsonIgnore]
        public string InternetPrice => "N/A";
            
        [JsonIgnore]
        public string BaseEngine => QueryVehicleDataOptions("Engine", "Size");

        /// <summary>
        /// Joins configuration and cylinder count with a space and trims only the outer ends. If
        /// both are missing this reads "N/A N/A".
        /// </summary>
        [JsonIgnore]
        public string CylinderDesc => (QueryVehicleDataOptions("Engine", "Engine Configuration") + " " + QueryVehicleDataOptions("Engine", "Cylinders")).Trim();

        [JsonIgnore]
        public string FuelCapacity => QueryVehicleDataOptions("Weights and Capacities", "Fuel Capacity");
        
        /// <summary>
        /// Unlike VehicleMpg, it has no average and uses the default double formatting. For
        /// example, 21 and 28 give "21/28 mpg".
        /// </summary>
        [JsonIgnore]
        public string FuelEconomy => CityMPG.ToString() + "/" + HwyMPG.ToString() + " mpg";
        
        [JsonIgnore]
        public string MonthlyFuelCost =>"N/A";

        /// <summary>
        /// Performs the same lookup as EngineTorque, so the two always agree.
        /// </summary>
        [JsonIgnore]
        public string Torque => QueryVehicleDataOptions("Engine", "Torque");
        
        [JsonIgnore]
        public string ACClimateControl
        {
            get
            {
                // The single word "Climate" matches any option title containing it, so the first
                // such option in Internal Options wins over any in Other Options.
                string climate = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Climate");
                if(climate != "N/A")
                {
                    return climate;
                }
                climate = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Climate");
                return climate;
            }
        }
        [JsonIgnore]
        public string Bluetooth
        {
            get
            {
                string bluetooth = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Bluetooth");
                if(bluetooth != "N/A")
                {
                    return bluetooth;
                }
                bluetooth = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Bluetooth");
                return bluetooth;
            }
        }
        [JsonIgnore]
        public string HardDrive
        {
            get
            {
                string harddrive = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Hard Drive");
                if(harddrive != "N/A")
                {
                    return harddrive;
                }
                harddrive = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Hard Drive");
                return harddrive;
            }
        }
        [JsonIgnore]
        public string DestinationGuidance 
        { 
            get
            {
                // Both "voice" and "navigation" must be in the title. A plain navigation entry
                // does not satisfy this, unlike the Navigation property.
                string guidance = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Voice Navigation");
                if(guidance != "N/A")
                {
                    return guidance;
                }
                guidance = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Voice Navigation");
                return guidance;
            }
        }
        [JsonIgnore]
        public string HandsFreeCalling => "N/A";
        /// <summary>
        /// Exact match on "Climate controlled" in "Seats", unlike ACClimateControl's substring
        /// search.
        /// </summary>
        [JsonIgnore]
        public string HeatedCooledSeats => QueryVehicleDataOptions("Seats", "Climate controlled");
        [JsonIgnore]
        public string KeylessIgnition 
        {
            get
            {
                string key = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Push Button Start");
                if(key != "N/A")
                {
                    return key;
                }
                key = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Push Button Start");
                return key;
            }
        }
            
        [JsonIgnore]
        public string Navigation
        {
            get
            {
                // Searches four categories in order: Internal Options, Other Options, Packages,
                // then Dealer Installed Options. The first non-sentinel Data is returned.
                string navigation = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Navigation");
                if(navigation != "N/A")
                {
                    return navigation;
                }
                navigation = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Navigation");
                if(navigation != "N/A")
                {
                    return navigation;
                }
                navigation = QueryVehicleDataOptionsContainsTextInTitle("Packages", "Navigation");
                if(navigation != "N/A")
                {
                    return navigation;
                }
                // The last search's result is returned directly, so "N/A" means none of the four
                // categories had a title containing "navigation".
                navigation = QueryVehicleDataOptionsContainsTextInTitle("Dealer Installed Options", "Navigation");
                return navigation;
            }
        }
        
        [JsonIgnore]
        public string ParkingAssistance 
        {
            get
            {
                string assistance = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Park Assist");
                if(assistance != "N/A")
                {
                    return assistance;
                }
                assistance = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Park Assist");
                return assistance;
            }
        }
        [JsonIgnore]
        public string PowerSeats 
        {
            get
            {
                string seats = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Power Seat");
                // Searches Internal Options, then Other Options, then "Seats & Seat Trim". Each
                // title must contain both "power" and "seat"; "Power Seats" qualifies because
                // "seat" is a substring.
                if(seats != "N/A")
                {
                    return seats;
                }
                seats = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Power Seat");
                if(seats != "N/A")
                {
                    return seats;
                }
                seats = QueryVehicleDataOptionsContainsTextInTitle("Seats & Seat Trim", "Power Seat");              
                return seats;
            }
        }
        [JsonIgnore]
        public string PremiumSoundSystem 
        {
            get
            {
                string sound = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Premium Sound");
                if(sound != "N/A")
                {
                    return sound;
                }
                sound = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Premium Sound");
                return sound;
            }
        }
            
        [JsonIgnore]
        public string RearSeatDvd 
        {
            get
            {
                string seatDvd = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Rear DVD");
                if(seatDvd != "N/A")
                {
                    return seatDvd;
                }
                seatDvd = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Rear DVD");
                if(seatDvd != "N/A")
                {
                    return seatDvd;
                }
                // The third and fourth fallbacks, Dealer Installed Options and then Regionals, are
                // reached only when both earlier categories miss.
                seatDvd = QueryVehicleDataOptionsContainsTextInTitle("Dealer Installed Options", "Rear DVD");
                if(seatDvd != "N/A")
                {
                    return seatDvd;
                }
                seatDvd = QueryVehicleDataOptionsContainsTextInTitle("Regionals", "Rear DVD");
                return seatDvd;
            }
        }
                
        [JsonIgnore]
        public string RoadSideAssistance => QueryVehicleDataOptions("Warranty", "Roadside assistance coverage");
        
        [JsonIgnore]
        public string SatelliteRadio => QueryVehicleDataOptions("Audio System", "Radio");
        
        [JsonIgnore]
        public string Upholstery => QueryVehicleDataOptions("Seats", "Upholstery");
        
        [JsonIgnore]
        public string IPod 
        { 
            get 
            {
                // The same four-category chain as RearSeatDvd, tried in the same order.
                string pod = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "IPod");
                if(pod != "N/A")
                {
                    return pod;
                }
                pod = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "IPod");
                if(pod != "N/A")
                {
                    return pod;
                }
                pod = QueryVehicleDataOptionsContainsTextInTitle("Dealer Installed Options", "IPod");
                if(pod != "N/A")
                {
                    return pod;
                }
                pod = QueryVehicleDataOptionsContainsTextInTitle("Regionals", "IPod");
                return pod;
            }
        }
        [JsonIgnore]
        public string AllSeasonTires
        {
            get
            {
                // Any title containing "season" in "Wheels & Tires" matches, taking the first such
                // option in list order.
                return QueryVehicleDataOptionsContainsTextInTitle("Wheels & Tires", "Season");
            }
        } 

        [JsonIgnore]
        public string PowerGlassSunroof
        {
            get
            {
                // Unlike the other two-category chains, Other Options is tried before Internal
                // Options here.
                string sunroof = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Power Sunroof");
                if(sunroof != "N/A")
                {
                    return sunroof;
                }
                sunroof = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Power Sunroof");
                return sunroof;
            }
        }

        [JsonIgnore]
        public string RunFlatTires
        {
            get
            {
                // Tries Other Options, then "Wheels & Tires", then "Tires". A title needs both
                // "run" and "flat".
                string flat = QueryVehicleDataOptionsContainsTextInTitle("Other Options", "Run flat");
                if(flat != "N/A")
                {
                    return flat;
                }
                flat = QueryVehicleDataOptionsContainsTextInTitle("Wheels & Tires", "Run flat");
                if(flat != "N/A")
                {
                    return flat;
                }
                flat = QueryVehicleDataOptionsContainsTextInTitle("Tires", "Run flat");
                return flat;
            }
        }
            
        [JsonIgnore]
        public string TireSize => QueryVehicleDataOptions("Tires", "Diameter");
        
        [JsonIgnore]
        public string WheelTireSize => QueryVehicleDataOptions("Wheels", "Diameter");
        
        [JsonIgnore]
        public string WheelType
        {
            get
            {
                // Tries Internal Options, then "Wheels & Tires", then "Wheels", matching any title
                // that contains "wheels".
                string wheel = QueryVehicleDataOptionsContainsTextInTitle("Internal Options", "Wheels");
                if(wheel != "N/A")
                {
                    return wheel;
                }
                wheel = QueryVehicleDataOptionsContainsTextInTitle("Wheels & Tires", "Wheels");
                if(wheel != "N/A")
                {
                    return wheel;
                }
                wheel = QueryVehicleDataOptionsContainsTextInTitle("Wheels", "Wheels");
                return wheel;
            }
        }
        [JsonIgnore]
        public string BasicWarranty => QueryVehicleDataOptions("Warranty", "Basic warranty"); 
            
        /// <summary>
        /// The two exact lookups are joined with "/", so a vehicle missing both reads "N/A/N/A".
        /// </summary>
        [JsonIgnore]
        public string DriveTrainWarranty => QueryVehicleDataOptions("Warranty", "drivetrain months") + "/" + QueryVehicleDataOptions("Warranty", "drivetrain distance");
            
        [JsonIgnore]
        public string MaxCargoCapacity => QueryVehicleDataOptions("Weights and Capacities", "Max cargo capacity");
        
        [JsonIgnore]
        public string EPAInteriorVolume => QueryVehicleDataOptions("Weights and Capacities", "EPA interior volume");
        
        [JsonIgnore]
        public string CurbWeight => QueryVehicleDataOptions("Weights and Capacities", "Curb weight");




        /// <summary>
        /// Returns null, not an empty list, when there are no colors or none of exterior type.
        /// Callers must check for null, unlike the photo URL properties.
        /// </summary>
        [JsonIgnore]
        public List<Color> ExteriorColors
        {
            get
            {
                // A null or empty VehicleColors list short-circuits to null before FindAll runs.
                if (VehicleColors == null || VehicleColors.Count() == 0)
                {
                    return null;
                }
                // Type is compared to the ColorTypes constant with ordinal, case-sensitive
                // equality. A stored "exterior" would not match.
                var exteriorColors = VehicleColors.FindAll(f => f.Type == ColorTypes.Exterior);
                if (exteriorColors == null || exteriorColors.Count() == 0)
                {
                    return null;
                }
                // A new list is built on every read, so changes a caller makes to it do not reach
                // the model.
                var colors= new List<Color>();
                foreach(var exteriorColor in exteriorColors)
                {
                    colors.Add(Color.FromRgb(exteriorColor.RGBColor.R, exteriorColor.RGBColor.G, exteriorColor.RGBColor.B));
                }

                return colors;

            }
        }


        /// <summary>
        /// Mirrors ExteriorColors but filters on ColorTypes.Interior, and likewise returns null for
        /// no matches.
        /// </summary>
        [JsonIgnore]
        public List<Color> InteriorColors
        {
            get
            {
                if (VehicleColors == null || VehicleColors.Count() == 0)
                {
                    return null;
                }
                var interiorColors = VehicleColors.FindAll(f => f.Type == ColorTypes.Interior);
                if (interiorColors == null || interiorColors.Count() == 0)
                {
                    return null;
                }
                var colors = new List<Color>();
                foreach (var interiorColor in interiorColors)
                {
                    colors.Add(Color.FromRgb(interiorColor.RGBColor.R, interiorColor.RGBColor.G, interiorColor.RGBColor.B));
                }

                return colors;

            }

        }

        /// <summary>
        /// Always returns a list, which is empty when there are no photos, so callers can iterate
        /// without a null check.
        /// </summary>
        [JsonIgnore]
        public List<string> ExteriorPhotoUrls
        {
            get
            {
                var list = new List<string>();

                // A null photo list gives an empty result rather than null.
                if (OemStockVehiclePhotos == null)
                {
                    return list;
                }

                // PhotoType must equal "Exterior Standard" exactly, including case. Only the first
                // such container is used.
                var photoContainer = OemStockVehiclePhotos.Where(w => w.PhotoType == "Exterior Standard").FirstOrDefault();

                if (photoContainer != null && photoContainer.Photos != null)
                {
                    // Select yields one Image per photo in order, and null Image values pass
                    // through into the list.
                    var photos = photoContainer.Photos.Select(photo => photo.Image);
                    if (photos != null)
                    {
                        // Materializes the projection into a new list, replacing the empty
                        // default.
                        list = photos.ToList();
                    }
                }

                return list;


            }
        }


        /// <summary>
        /// Identical to ExteriorPhotoUrls except that it selects the "Interior Standard" container.
        /// </summary>
        [JsonIgnore]
        public List<string> InteriorPhotoUrls
        {
            get
            {
                var list = new List<string>();

                if (OemStockVehiclePhotos == null)
                {
                    return list;
                }

                var photoContainer = OemStockVehiclePhotos.Where(w => w.PhotoType == "Interior Standard").FirstOrDefault();

                if (photoContainer != null && photoContainer.Photos != null)
                {
                    var photos = photoContainer.Photos.Select(photo => photo.Image);
                    if (photos != null)
                    {
                        list = photos.ToList();
                    }
                }

                return list;


            }
        }


       /// <summary>
       /// Calls Dispose on each collection and then drops the references. Later reads then take the
       /// null branches: "N/A" for lookups, null for colors and empty lists for photos. A second
       /// call does nothing, because of the null-conditional calls.
       /// </summary>
       public void Dispose()
        {
            // The null-conditional calls let Dispose run on a partially populated instance without
            // failing on a missing collection.
            OemStockVehiclePhotos?.Dispose();
            VehicleOptions?.Dispose();
            VehicleColors?.Dispose();
            // Nulling happens after all three Dispose calls, so each collection is released before
            // its reference is lost.
            OemStockVehiclePhotos = null;
            VehicleOptions = null;
            VehicleColors = null;
        }

        /// <summary>
        /// Holds the two Type values that VehicleColors entries are filtered on. The comparisons
        /// are exact, so stored values must match this casing.
        /// </summary>
        public struct ColorTypes
        {
            public const string Interior = "Interior";
            public const string Exterior = "Exterior";
        }
    }

}
