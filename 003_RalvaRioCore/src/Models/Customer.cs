/*
 * Customer data exchanged as JSON through Newtonsoft.Json. The class carries [JsonObject] in its
 * default opt-out mode, so every public property is serialized, including OpportunityId, which has
 * no attribute, while the private phones and emails backers are not. Some members have different
 * names in the JSON: PersonId is "id", Emails is "EmailAddresses" and DateOfBirth is "Birthday".
 * The Phones and Emails setters replace null with a new empty list, so a JSON null or an explicit
 * null assignment leaves an empty collection.
 */
using RalvaRio.Util.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    [JsonObject]
    public class Customer
    {
        [JsonProperty(PropertyName = "id")]
        public int? PersonId { get; set; }

        public int? OpportunityId { get; set; }

        [JsonProperty]
        public int CompanyId { get; set; }

        [JsonProperty]
        public string FirstName { get; set; }

        [JsonProperty]
        public string LastName { get; set; }

        private List<Phone> phones { get; set; }
        [JsonProperty]
        public List<Phone> Phones
        {
            get
            {
                return phones;
            }
            set
            {
                phones = value ?? new List<Phone>();
            }
        }

        private List<Email> emails { get; set; }
        [JsonProperty("EmailAddresses")]
        public List<Email> Emails
        {
            get
            {
                return emails;
            }
            set
            {
                emails = value ?? new List<Email>();
            }
        }

        [JsonProperty]
        public PostalAddress PostalAddress { get; set; }

        [JsonProperty(PropertyName = "Birthday")]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public List<string> PhotoUris { get; set; }

        [JsonProperty]
        public bool IsActive { get; set; }

        [JsonProperty]
        public string FullName { get; set; }

        [JsonProperty]
        public string FullNameReversed { get; set; }

        [JsonProperty]
        public string DriversLicenseNumber { get; set; }

        [JsonProperty]
        public string DriversLicenseState { get; set; }

        [JsonProperty]
        public int? DriversLicenseStateId { get; set; }

        [JsonProperty]
        public string DriversLicenseExpirationDate { get; set; }

        [JsonProperty]
        public string FaceImageAsBase64 { get; set; }

        [JsonProperty]
        public bool? MergeWithExisting { get; set; }

        [JsonProperty]
        public string PrimaryEmail { get; set; }

        [JsonProperty]
        public string PrimaryPhone { get; set; }
        public Customer()
        {
            Phones = new List<Phone>();
            Emails = new List<Email>();
        }

        /// <summary>
        /// Releases the three lists through a Dispose extension and then drops them. The null
        /// assignments to Phones and Emails go through their setters, so they end up as fresh empty
        /// lists; only PhotoUris actually becomes null.
        /// </summary>
        public void Dispose()
        {
            Phones?.Dispose();
            Emails?.Dispose();
            PhotoUris?.Dispose();
            Phones = null;
            Emails = null;
            PhotoUris = null;
        }
    }
}
