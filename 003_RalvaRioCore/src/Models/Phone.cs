using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// One phone number of a customer. Type is the kind the server keeps; PhoneType is the name the
    /// edit form shows, one of PhoneTypes, where the first entry means none chosen.
    /// </summary>
    public class Phone
    {
        public enum PhoneNumberType
        {
            Unknown = 0,
            HomePhone = 1,
            WorkPhone = 2,
            Cellular = 3
        }

        public long? id { get; set; }
        public string PhoneNumber { get; set; }
        public PhoneNumberType Type { get; set; }
        public string PhoneType { get; set; }
        public bool IsPreferred { get; set; }
        public bool DoNotCall { get; set; }

        [JsonIgnore]
        public List<string> PhoneTypes => new List<string> { "Select", "Home", "Work", "Cell" };

        public string FullNumber { get; set; }

        public void Dispose()
        {
        }
    }
}
