/*
 * Holds desk log statistics for a date range as plain counts grouped by source: showroom,
 * internet, phone, appointment, campaign, lead link and be-back. Most groups split sold counts
 * into new and used. Gross profit comes both as decimals and as preformatted strings, with flags
 * for whether totals and grosses are shown. Nothing is computed here, so totals such as SoldTotal
 * are not derived from their parts and must be filled in consistently by whoever builds the
 * object.
 */
using System;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Contains statistics for a Desklog.
    /// </summary>
    public class DesklogStatisticsFull
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public int Sold { get; set; }
        public int SoldNew { get; set; }
        public int SoldUsed { get; set; }
        /// <summary>
        /// SoldTotal is stored separately and is not summed from SoldNew and SoldUsed.
        /// </summary>
        public int SoldTotal { get; set; }

        public int Showroom { get; set; }
        public int ShowroomSold { get; set; }
        public int ShowroomSoldUsed { get; set; }
        public int ShowroomSoldNew { get; set; }
        public int ShowroomFreshUp { get; set; }
        public int ShowroomFreshUpSold { get; set; }
        public int ShowroomFirstTimeUp { get; set; }
        public int ShowroomFirstTimeUpSold { get; set; }

        public int Internet { get; set; }
        public int InternetSold { get; set; }
        public int InternetSoldNew { get; set; }
        public int InternetSoldUsed { get; set; }

        public int Phone { get; set; }
        public int PhoneSold { get; set; }
        public int PhoneSoldNew { get; set; }
        public int PhoneSoldUsed { get; set; }

        public int ApptSoldNew { get; set; }
        public int ApptSoldUsed { get; set; }
        public int LeadLink { get; set; }
        public int CampaignSoldNew { get; set; }
        public int CampaignSoldUsed { get; set; }
        public int LeadLinkSold { get; set; }

        public int WriteUp { get; set; }

        public int BeBack { get; set; }
        public int BeBackSold { get; set; }

        public int Demo { get; set; }
        public int Working { get; set; }
        public int Appraisal { get; set; }

        /// <summary>
        /// Long deal counter
        /// </summary>
        public int OverMinutes { get; set; }

        public int OverTimeInMinutes { get; set; }

        public int TurnedOver { get; set; }

        public int Pending { get; set; }

        public decimal TotalGP { get; set; }
        public decimal FrontGP { get; set; }

        public decimal TotalGPBeBack { get; set; }
        public decimal TotalGPInternet { get; set; }
        public decimal TotalGPPhone { get; set; }
        public decimal TotalGPShowroom { get; set; }
        public decimal TotalGPOther { get; set; }
        public decimal TotalGPFirstTimeUp { get; set; }

        /// <summary>
        /// The formatted strings are independent fields; changing TotalGP or FrontGP does not
        /// update them.
        /// </summary>
        public string TotalGPFormatted { get; set; }
        public string FrontGPFormatted { get; set; }

        /// <summary>
        /// These display flags are only stored here; nothing in this class hides values based on
        /// them.
        /// </summary>
        public bool ShowTotalGP { get; set; }
        public bool ShowGrosses { get; set; }
    }
}
