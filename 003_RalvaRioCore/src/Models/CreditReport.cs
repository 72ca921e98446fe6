/*
 * Models a credit report request and its outcome. It holds which report sources and checks to
 * request, the applicant and optional co-applicant, and the results that come back: per-field form
 * errors, general errors, scores by name, raw XML and report URLs. CreditRequestCustomer holds an
 * applicant's details as bindable properties and lets a form edit the SSN as three separate parts.
 * These parts are computed from SSN on each read and written back through SetSSN, so SSN stays the
 * only stored copy.
 */
#region NameSpace/Usings
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Queries;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

#endregion

namespace RalvaRio.Core.Models
{
    #region Classes
    [JsonObject]
    public class CreditReport
    {
        public int OpportunityId { get; set; }
        public int CustomerId { get; set; }

        /// <summary>
        /// A free-form string. The RequestTypes enum and the RequestType class below give typed and
        /// display forms of the same choice.
        /// </summary>
        public string RequestType { get; set; }
        public bool RequestTransUnion { get; set; }
        public bool RequestEquifax { get; set; }
        public bool RequestExperian { get; set; }
        public bool RequestOfac { get; set; }
        public bool RequestRedFlag { get; set; }
        public bool IsRouteOne { get; set; }
        public Dictionary<string, string> CreditUrls { get; set; }
        public CreditRequestCustomer Applicant { get; set; }
        public CreditRequestCustomer CoApplicant { get; set; }

        /// <summary>
        /// Validation messages keyed by the form field they belong to, so the form can place each
        /// message next to its input.
        /// </summary>
        public Dictionary<FIELD, string> FormErrors { get; set; }
        public List<string> GeneralErrors { get; set; }
        /// <summary>
        /// Scores keyed by a name string.
        /// </summary>
        public Dictionary<string, int> CreditScore { get; set; }
        public string xml { get; set; }

        public int id { get; set; }

        /// <summary>
        /// Form field keys. Applicant and co-applicant fields mirror each other, followed by
        /// request flags, partner flags, scores and general markers.
        /// </summary>
        public enum FIELD
        {
            ApplicantBirthday,
            ApplicantCity,
            ApplicantDLN,
            ApplicantDLState,
            ApplicantEmail,
            ApplicantFirstName,
            ApplicantLastName,
            ApplicantMiddleName,
            ApplicantPhone,
            ApplicantSSN,
            ApplicantState,
            ApplicantStateId,
            ApplicantStreet1,
            ApplicantStreet2,
            ApplicantSuffix,
            ApplicantZip,

            CoApplicantBirthday,
            CoApplicantCity,
            CoApplicantDLN,
            CoApplicantDLState,
            CoApplicantEmail,
            CoApplicantFirstName,
            CoApplicantLastName,
            CoApplicantMiddleName,
            CoApplicantPhone,
            CoApplicantSSN,
            CoApplicantState,
            CoApplicantStateId,
            CoApplicantStreet1,
            CoApplicantStreet2,
            CoApplicantSuffix,
            CoApplicantZip,

            EquifaxScore,
            ExperianScore,
            InquiryType,
            IsCreditBureauConnection,
            IsDealerTrack,
            IsNationalCreditCenter,
            IsNetOne,
            IsValid,
            Request700Prescreen,
            RequestEquifax,
            RequestExperian,
            RequestOFAC,
            RequestRedFlag,
            RequestTransUnion,
            TransUnionScore,
            UnexpectedQueryResponse
        }

        public enum RequestTypes
        {
            Applicant,
            CoApplicant,
            Joint
        }
    }

    /// <summary>
    /// Pairs a request type with the text to display for it.
    /// </summary>
    public class RequestType
    {
        /// <summary>
        /// The enum value corresponding with this RequestType.
        /// </summary>
        public CreditReport.RequestTypes Type { get; set; }

        /// <summary>
        /// The display-able form of this RequestType.
        /// </summary>
        public string Name { get; set; }

        public RequestType(CreditReport.RequestTypes type, string name = null)
        {
            Type = type;
            // Without a name, the enum member's name is used, so RequestType(Joint) displays
            // "Joint".
            Name = name ?? type.ToString();
        }
    }

    /// <summary>
    /// Information on applicants on a credit request.
    /// </summary>
    [JsonObject]
    public class CreditRequestCustomer : RalvaRio.Util.PageModels.BaseBindableObject
    {
        /// <summary>
        /// Backing fields. Each public setter assigns the field and raises a change notification
        /// without comparing to the old value.
        /// </summary>
        int id;
        string firstName;
        string middleName;
        string lastName;
        string ssn;
        DateTime? dob;
        string street1;
        string street2;
        string city;
        string state;
        string zip;
        string dln;
        string dlState;
        string email;
        string phone;

        public int Id { get { return id; } set { id = value; this.RaisePropertyChanged(nameof(this.Id)); } }
        public string FirstName { get { return firstName; } set { firstName = value; this.RaisePropertyChanged(nameof(this.FirstName)); } }
        public string MiddleName { get { return middleName; } set { middleName = value; this.RaisePropertyChanged(nameof(this.MiddleName)); } }
        public string LastName { get { return lastName; } set { lastName = value; this.RaisePropertyChanged(nameof(this.LastName)); } }
        public string SSN
        {
            get => ssn;
            set
            {
                ssn = value;
                this.RaisePropertyChanged(nameof(this.SSN));
                // SSN1, SSN2 and SSN3 are computed from SSN, so they are notified here for bound
                // split fields to refresh.
                this.RaisePropertyChanged(() => this.SSN1);
                this.RaisePropertyChanged(() => this.SSN2);
                this.RaisePropertyChanged(() => this.SSN3);
            }
        }

        public DateTime? DOB { get { return dob; } set { dob = value; RaisePropertyChanged(nameof(this.DOB)); } }
        public string Street1 { get { return street1; } set { street1 = value; this.RaisePropertyChanged(nameof(this.Street1)); } }
        public string Street2 { get { return street2; } set { street2 = value; this.RaisePropertyChanged(nameof(this.Street2)); } }
        public string City { get { return city; } set { city = value; this.RaisePropertyChanged(nameof(this.City)); } }
        public string State { get { return state; } set { state = value; this.RaisePropertyChanged(nameof(this.State)); } }
        /// <summary>
        /// The 5 digit zip code.
        /// </summary>
        public string Zip { get { return zip; } set { zip = value; this.RaisePropertyChanged(nameof(this.Zip)); } }
        public string DLN
        {
            get => dln;
            set
            {
                dln = value;
                this.RaisePropertyChanged(nameof(this.DLN));
            }
        }

        public string DlState
        {
            get => dlState;
            set
            {
                dlState = value;
                this.RaisePropertyChanged(nameof(this.DlState));
            }
        }

        public string Email
        {
            get => email;
            set
            {
                email = value;
                this.RaisePropertyChanged(nameof(this.Email));
            }
        }

        public string Phone
        {
            get => phone;
            set
            {
                phone = value;
                this.RaisePropertyChanged(nameof(this.Phone));
            }
        }


        public CreditRequestCustomer() { }

        public CreditRequestCustomer(ALNOVIACustomer applicant)
        {
            // The id is cast to int.
            this.Id = (int)applicant.id;
            this.FirstName = applicant.FirstName;
            this.MiddleName = applicant.MiddleName;
            this.LastName = applicant.LastName;
            this.DOB = applicant.Birthday;
            this.Street1 = applicant.Street1;
            this.Street2 = applicant.Street2;
            this.City = applicant.City;
            this.State = applicant.State;
            this.Zip = applicant.Zip;
            this.SSN = applicant.SSN;
            // The driver's license state is filled from the applicant's address state, not from a
            // separate license field.
            this.DlState = applicant.State;
            this.DLN = applicant.DriversLicenseNumber;
            this.Email = applicant.EmailAddress;
            // Stays null when the applicant has no home phone.
            this.Phone = applicant.HomePhone?.FullNumber;
        }

        /// <summary>
        /// Each read parses SSN again. Each write replaces only this part and keeps the other two
        /// parts.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SSN1 { get { ParseSSN(out string part1, out string part2, out string part3); return part1; } set { SetSSN(value, null, null); } }

        [Newtonsoft.Json.JsonIgnore]
        public string SSN2 { get { ParseSSN(out string part1, out string part2, out string part3); return part2; } set { SetSSN(null, value, null); } }

        [Newtonsoft.Json.JsonIgnore]
        public string SSN3 { get { ParseSSN(out string part1, out string part2, out string part3); return part3; } set { SetSSN(null, null, value); } }

        /// <summary>
        /// Splits SSN into parts of up to 3, 2 and 4 characters. For example, "123456789" gives
        /// "123", "45", "6789", and "12345" gives "123", "45", "". A null or whitespace SSN gives
        /// three empty parts.
        /// </summary>
        public void ParseSSN(out string part1, out string part2, out string part3)
        {
            if (string.IsNullOrWhiteSpace(SSN))
            {
                part1 = string.Empty;
                part2 = string.Empty;
                part3 = string.Empty;
            }
            else
            {
                string inSSN = SSN;
                // Math.Min keeps Substring in range for a short SSN. For "12", part1 is "12" and
                // the other parts are empty.
                int length = Math.Min(3, inSSN.Length);
                string p1 = inSSN.Substring(0, length);
                if (length > 0)
                {
                    inSSN = inSSN.Remove(0, length);
                }
                // TrimEnd removes the spaces SetSSN adds as padding. The third part is not trimmed
                // because nothing follows it, so it never gets padded.
                part1 = p1.TrimEnd();

                length = Math.Min(2, inSSN.Length);
                string p2 = inSSN.Substring(0, length);
                if (length > 0)
                {
                    inSSN = inSSN.Remove(0, length);
                }
                part2 = p2.TrimEnd();

                length = Math.Min(4, inSSN.Length);
                string p3 = inSSN.Substring(0, length);
                if (length > 0)
                {
                    inSSN = inSSN.Remove(0, length);
                }
                // Characters past the ninth are not returned in any part.
                part3 = p3;
            }
        }

        /// <summary>
        /// A null argument keeps the existing part, and an empty string clears it. For example,
        /// with SSN "123456789", calling SetSSN(null, "99", null) gives "123996789". Short leading
        /// parts are padded with spaces so later parts keep their positions, and setting SSN raises
        /// the change notifications.
        /// </summary>
        public void SetSSN(string p1, string p2, string p3)
        {
            // Starting from SSN "1", SetSSN(null, null, "4") pads "1" to "1  " and "" to "  ",
            // which stores "1    4". Parsing that again gives "1", "", "4".
            ParseSSN(out string ssn1, out string ssn2, out string ssn3);
            ssn1 = p1 ?? ssn1;
            ssn2 = p2 ?? ssn2;
            ssn3 = p3 ?? ssn3;
            if (ssn2.Length + ssn3.Length > 0) ssn1 = ssn1.PadRight(3);
            if (ssn3.Length > 0) ssn2 = ssn2.PadRight(2);
            // Assigning the property rather than the field raises the SSN and part notifications.
            this.SSN = ssn1 + ssn2 + ssn3;
        }
	}
    #endregion
}
