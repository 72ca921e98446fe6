/*
 * Represents one row of an appraisal log as received in JSON. Computed properties marked
 * [JsonIgnore] turn the raw text fields into display values: labels, status and paint colors,
 * currency and mileage strings, and a vehicle image address. Year, Mileage and the color fields
 * stay strings and are parsed only when a display property is read. SearchableObject serializes
 * the entry's stored fields into one JSON string, and MockJson supplies a sample array in the same
 * shape.
 */
using System;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
    public class AppraisalLogEntry
    {
        public int? id { get; set; }
        public string Owner { get; set; }
        public string Appraiser { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Series { get; set; }
        public string Mileage { get; set; }
        public string Vin { get; set; }
        public string Salesperson { get; set; }
        public string Status { get; set; }
        public bool IsInShowroom { get; set; }
        public int? OpportunityId { get; set; }
        public DateTime? EntryDate { get; set; }
        public decimal? AppraisedValue { get; set; }
        public decimal? BookValue { get; set; }

        public string ExteriorRGB { get; set; }
        public string InteriorRGB { get; set; }

        /// <summary>
        /// Parts are joined with single spaces and no trimming: Year "2017", Make "Ford" and Model
        /// "Fusion" give "2017 Ford Fusion", while a null part becomes empty text and leaves a
        /// doubled space.
        /// </summary>
        [JsonIgnore]
        public string YearMakeLabel
        {
            get
            {
                return Year + " " + Make + " " + Model;
            }
        }

        [JsonIgnore]
        public string ModelTrimLabel
        {
            get
            {
                return Series;
            }
        }

        /// <summary>
        /// Only the exact text "Pending" shows orange; any other status, including null, shows
        /// blue.
        /// </summary>
        [JsonIgnore]
        public Color StatusColor
        {
            get
            {
                if (Status == "Pending")
                    return Color.Orange;
                else
                    return Color.Blue;
            }
        }

        /// <summary>
        /// The [JsonIgnore] here is required. Without it, serializing the object would read this
        /// property, which serializes the object again without end. Because the other computed
        /// properties are ignored too, the string holds only stored fields. The static MockJson is
        /// left out by Json.NET's defaults.
        /// </summary>
        [JsonIgnore]
        public string SearchableObject
        {
            get
            {
                return JsonConvert.SerializeObject(this);
            }
        }

        /// <summary>
        /// ExteriorRGB holds comma-separated components, so "255,128,0" gives
        /// Color.FromRgb(255,128,0). Components past the third are ignored, and int.Parse accepts
        /// surrounding spaces. Fewer than three parts, or empty text, give Transparent, and a
        /// non-integer part makes int.Parse throw when this is read.
        /// </summary>
        [JsonIgnore]
        public Color ExteriorColor
        {
            get
            {
                if (!string.IsNullOrEmpty(ExteriorRGB))
                {
                    var exArr = ExteriorRGB.Split(',');
                    if (exArr.Length >= 3)
                        return Color.FromRgb(int.Parse(exArr[0]), int.Parse(exArr[1]), int.Parse(exArr[2]));
                }
                return Color.Transparent;
            }
        }

        /// <summary>
        /// Uses the same parsing and fallbacks as ExteriorColor, applied to InteriorRGB.
        /// </summary>
        [JsonIgnore]
        public Color InteriorColor
        {
            get
            {
                if (!string.IsNullOrEmpty(InteriorRGB))
                {
                    var inArr = InteriorRGB.Split(',');
                    if (inArr.Length >= 3)
                        return Color.FromRgb(int.Parse(inArr[0]), int.Parse(inArr[1]), int.Parse(inArr[2]));
                }
                return Color.Transparent;
            }
        }

        /// <summary>
        /// Null or non-positive values give an empty string, because a lifted comparison with null
        /// is false. Otherwise Math.Floor drops the cents and the format groups the digits, so
        /// 1234.99 becomes "$1,234". The group separator follows the current culture, while the
        /// dollar sign is literal.
        /// </summary>
        [JsonIgnore]
        public string FormattedBookValue
        {
            get
            {
                if (BookValue > 0)
                    return string.Format("${0:#,0}", Math.Floor((decimal)BookValue));
                else
                    return "";
            }
        }

        /// <summary>
        /// Uses the same rules as FormattedBookValue, applied to AppraisedValue; the sample's 0.0
        /// gives an empty string.
        /// </summary>
        [JsonIgnore]
        public string FormattedAppraisalValue
        {
            get
            {
                if (AppraisedValue > 0)
                    return string.Format("${0:#,0}", Math.Floor((decimal)AppraisedValue));
                else
                    return "";
            }
        }

        /// <summary>
        /// Mileage "45000" gives "45,000", and "0" or empty text gives an empty string. Text that
        /// int.Parse rejects makes the getter throw.
        /// </summary>
        [JsonIgnore]
        public string FormattedMileage
        {
            get
            {
                if (!string.IsNullOrEmpty(Mileage))
                {
                    var mileage = int.Parse(Mileage);
                    if (mileage > 0)
                        return string.Format("{0:#,0}", mileage);
                }
                return "";
            }
        }

        /// <summary>
        /// Resolves the client service from FreshIOC on every read and builds the image address
        /// from the current user's company id and the VIN, with image index 0. Returns null when
        /// Vin is empty, when the service resolves to null, or when CurrentUser is null.
        /// </summary>
        [JsonIgnore]
        public string ImageUrl
        {
            get
            {
                if (!string.IsNullOrEmpty(Vin))
                {
                    var clientService = FreshIOC.Container.Resolve<IClientService>();
                    if (clientService != null)
                    {
                        if (clientService.CurrentUser != null)
                            return $"https://images.dealer.example/images/C_{clientService.CurrentUser.CurrentCompanyId.ToString()}/400x200/vehicles/{Vin}-0.jpg";
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Sample data: a JSON array of six entries whose fields match this class, with each id
        /// appearing twice. Because the property is static, it is never part of SearchableObject.
        /// </summary>
        public static string MockJson
        {
            get
            {
                return
                    "[" +
                        "  {" +
  "    \"id\": 174951972," +
  "    \"Owner\": \"Rules1, Pricing\"," +
  "    \"Year\": \"2003 \"," +
  "    \"Make\": \"Dodge\"," +
  "    \"Model\": \"Dakota\"," +
  "    \"Series\": \"SLT 4x4 Quad Cab 131.1 in. WB\"," +
  "    \"Mileage\": \"0\"," +
  "    \"Vin\": \"1D7HG48N43S363776\"," +
  "    \"Salesperson\": \"Smith, Alex\"," +
  "    \"Status\": \"Pending\"," +
  "    \"IsInShowroom\": false," +
  "    \"OpportunityId\": 228523652," +
  "    \"AppraisedValue\": 0.0," +
  "    \"EntryDate\": \"2018-07-31T08:33:00\"" +
"  },"+
"  {" +
"    \"id\": 174951972,"+
"    \"Owner\": \"Rules1, Pricing\","+
"    \"Year\": \"2003 \","+
"    \"Make\": \"Dodge\","+
"    \"Model\": \"Dakota\","+
"    \"Series\": \"SLT 4x4 Quad Cab 131.1 in. WB\","+
"    \"Mileage\": \"0\","+
"    \"Vin\": \"1D7HG48N43S363776\","+
"    \"Salesperson\": \"Smith, Alex\","+
"    \"Status\": \"Pending\","+
"    \"IsInShowroom\": false,"+
"    \"OpportunityId\": 228523652,"+
"    \"AppraisedValue\": 0.0,"+
"    \"EntryDate\": \"2018-07-31T08:33:00\""+
"  },"+
"  {"+
"    \"id\": 174951973,"+
"    \"Owner\": \"Rules1, Pricing\","+
"    \"Year\": \"2017 \","+
"    \"Make\": \"Ford\","+
"    \"Model\": \"Fusion\","+
"    \"Series\": \"Platinum 4dr Front-wheel Drive Sedan\","+
"    \"Mileage\": \"0\","+
"    \"Vin\": \"3FA6P0K99HR207487\","+
"    \"Salesperson\": \"Smith, Alex\","+
"    \"Status\": \"Pending\","+
"    \"IsInShowroom\": false,"+
"    \"OpportunityId\": 228523652,"+
"    \"AppraisedValue\": 0.0,"+
"    \"EntryDate\": \"2018-07-31T08:35:00\""+
"  },"+
"  {"+
"    \"id\": 174951973,"+
"    \"Owner\": \"Rules1, Pricing\","+
"    \"Year\": \"2017 \","+
"    \"Make\": \"Ford\","+
"    \"Model\": \"Fusion\","+
"    \"Series\": \"Platinum 4dr Front-wheel Drive Sedan\","+
"    \"Mileage\": \"0\","+
"    \"Vin\": \"3FA6P0K99HR207487\","+
"    \"Salesperson\": \"Smith, Alex\","+
"    \"Status\": \"Pending\","+
"    \"IsInShowroom\": false,"+
"    \"OpportunityId\": 228523652,"+
"    \"AppraisedValue\": 0.0,"+
"    \"EntryDate\": \"2018-07-31T08:35:00\""+
"  },"+
"  {"+
"    \"id\": 174951974,"+
"    \"Owner\": \"Rules1, Pricing\","+
"    \"Year\": \"2003 \","+
"    \"Make\": \"Dodge\","+
"    \"Model\": \"Dakota\","+
"    \"Series\": \"SLT 4x4 Quad Cab 131.1 in. WB\","+
"    \"Mileage\": \"0\","+
"    \"Vin\": \"1D7HG48N43S363776\","+
"    \"Salesperson\": \"Smith, Alex\","+
"    \"Status\": \"Pending\","+
"    \"IsInShowroom\": false,"+
"    \"OpportunityId\": 228523652,"+
"    \"AppraisedValue\": 0.0,"+
"    \"EntryDate\": \"2018-07-31T08:50:00\""+
"  },"+
"  {"+
"    \"id\": 174951974,"+
"    \"Owner\": \"Rules1, Pricing\","+
"    \"Year\": \"2003 \","+
"    \"Make\": \"Dodge\","+
"    \"Model\": \"Dakota\","+
"    \"Series\": \"SLT 4x4 Quad Cab 131.1 in. WB\","+
"    \"Mileage\": \"0\","+
"    \"Vin\": \"1D7HG48N43S363776\","+
"    \"Salesperson\": \"Smith, Alex\","+
"    \"Status\": \"Pending\","+
"    \"IsInShowroom\": false,"+
"    \"OpportunityId\": 228523652,"+
"    \"AppraisedValue\": 0.0,"+
"    \"EntryDate\": \"2018-07-31T08:50:00\""+
"  }"+
"]";
            }
        }
    }
}
