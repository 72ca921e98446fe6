/*
 * Describes one credit integration partner by name, with setup and availability flags and the form
 * sections to show for it. Partner is free text. GetPartner maps it back onto the PARTNERS enum,
 * and Display derives a title and a visibility flag for the agency section.
 */
#region NameSpace/Usings
using Newtonsoft.Json;
using System;
#endregion

namespace RalvaRio.Core.Models
{
    [Newtonsoft.Json.JsonObject]
    public class CreditIntegrationPartners
    {
        public CreditIntegrationPartners() { }

        /// <summary>
        /// Stores the given text unchanged. No check is made that it names a PARTNERS member.
        /// </summary>
        public CreditIntegrationPartners(string partner)
        {
            this.Partner = partner;
        }

        public CreditIntegrationPartners(PARTNERS partner)
        {
            // Stores the enum member's name as Partner, so GetPartner can map it back later.
            var creditIntegrationPartners = new CreditIntegrationPartners(partner.ToString());
            this.Partner = creditIntegrationPartners.Partner;
        }

        public string Partner { get; set; }
        public string PartnerDescriptiveName { get; set; }
        public bool NotSetup { get; set; }
        public Display DisplayProperties { get; set; }
        public bool FiveLinerUnavailable { get; set; }
        public string UnavailableDetails { get; set; }

        /// <summary>
        /// Compares Partner against each enum name while ignoring letter case, so an all-lowercase
        /// member name still maps to that member. It returns null when Partner is null or matches
        /// no name.
        /// </summary>
        public PARTNERS? GetPartner()
        {
            var partners = Enum.GetNames(typeof(PARTNERS));
            foreach (var p in partners)
            {
                if (p.Equals(this.Partner, StringComparison.OrdinalIgnoreCase))
                {
                    return (PARTNERS)Enum.Parse(typeof(PARTNERS), p);
                }
            }
            return null;
        }

        public enum PARTNERS
        {
            CreditBureauConnection,
            ADP,
            RouteOneSingleSignOn,
            SevenHundredCredit,
            DealerTrack,
            NationalCreditCenter,
            NetOne
        }
        /// <summary>
        /// Flags for which sections and agency options to show in the credit form for this partner.
        /// </summary>
        [JsonObject]
        public class Display
        {
            public bool NetOne { get; set; }
            public bool NotForNcc1 { get; set; }
            public bool NotForNcc { get; set; }
            public bool NccInquiryType { get; set; }
            public bool Phones { get; set; }
            public bool Email { get; set; }
            public bool Dl { get; set; }
            public bool DlState { get; set; }
            public bool CoBuyerAddressHeading { get; set; }
            public bool CoBuyerAddress { get; set; }
            public bool CreditReportHeading { get; set; }
            public bool CbcEquifaxEnabled { get; set; }
            public bool CbcExperianEnabled { get; set; }
            public bool CbcTransUnionEnabled { get; set; }
            public bool CbcOfacEnabled { get; set; }
            public bool CbcRedFlagEnabled { get; set; }

            [JsonIgnore]
            public bool AgenciesVisible
            {
                get
                {
                    // The agency section shows when either of the two "NotForNcc" flags is set.
                    return NotForNcc || NotForNcc1;
                }
            }

            [JsonIgnore]
            public string AgenciesTitle
            {
                get
                {
                    // The title is "Agencies" unless the credit report heading flag is set, in
                    // which case it is "Credit Report".
                    if (!CreditReportHeading)
                    {
                        return "Agencies";
                    }
                    else
                    {
                        return "Credit Report";
                    }
                }
            }
        }
    }
}
