/*
 * Holds one phone number entry and formats its display value. A purely numeric value gets dashes
 * inserted for display.
 */
namespace RalvaRio.Core.Models
{
    using System.Text.RegularExpressions;
    using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;

    public class EmployeePhoneNumber
    {
        public int id { get; set; }

        public string PhoneNumber { get; set; }

        public bool IsUserSpecific { get; set; }

        public string Display { get; set; }

        [JsonIgnore]
        public string DisplayText
        {
            get
            {
                // The value is formatted only when it parses as a double. A null or non-numeric
                // display value is returned as it is.
                if (double.TryParse(this.Display, out _))
                {
                    // The first run of ten digits is split three-three-four. For example,
                    // "5551234567" becomes "555-123-4567", while an 11-digit value yields
                    // "155-512-34567".
                    return Regex.Replace(this.Display, @"(\d{3})(\d{3})(\d{4})", "$1-$2-$3");
                }
                else
                {
                    return this.Display;
                }
            }
        }
    }
}
