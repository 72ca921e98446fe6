/*
 * Bindable form model for a customer's personal details. Only SSNDisplayText, the driver's license
 * selected state and expiry, the wedding date and CreditBeacon raise change notifications; the
 * rest are plain properties. Raw values and their display or picker counterparts are independent
 * fields: SSN with SSNDisplayText, DriversLicenseState with DriversLicenseSelectedState, and each
 * id, such as EducationId, with its ListItem selection. Code that fills or saves the form has to
 * copy between each pair.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models
{
    public class CustomerPersonal : BaseBindableObject
    {
        private string ssnDisplayText = null;
        private BindableState driversLicenseSelectedState = null;
        private System.DateTime? driversLicenseExpDate = null;
        private System.DateTime? weddingDate = null;
        private int? creditBeacon = null;

        public int PersonId { get; set; }
        public string PersonalInfo { get; set; }

        /// <summary>
        /// SSN and SSNDisplayText are separate strings; setting one leaves the other unchanged.
        /// </summary>
        public string SSN { get; set; }

        public string SSNDisplayText
        {
            get
            {
                return ssnDisplayText;
            }
            set
            {
                ssnDisplayText = value;
                this.RaisePropertyChanged("SSNDisplayText");
            }
        }

        public string DriversLicenseNum { get; set; }
        public int? DriversLicenseState { get; set; }

        public BindableState DriversLicenseSelectedState
        {
            get { return driversLicenseSelectedState; }
            set
            {
                driversLicenseSelectedState = value;
                this.RaisePropertyChanged("DriversLicenseSelectedState");
            }
        }

        public System.DateTime? DriversLicenseExpDate
        {
            get
            {
                return driversLicenseExpDate;
            }
            set
            {
                driversLicenseExpDate = value;
                this.RaisePropertyChanged("DriversLicenseExpDate");
            }
        }

        public System.DateTime? WeddingDate
        {
            get
            {
                return weddingDate;
            }
            set
            {
                weddingDate = value;
                this.RaisePropertyChanged("WeddingDate");
            }
        }

        /// <summary>
        /// Each stored value is paired with a ListItem selection. Homeowner is a nullable bool and
        /// Language is a string rather than an id. Neither side of a pair raises notifications, so
        /// a picker bound to a selected item does not see later changes.
        /// </summary>
        public int? EducationId { get; set; }
        public ListItem EducationSelectedItem { get; set; }
        public int? RegionId { get; set; }
        public ListItem RegionSelectedItem { get; set; }
        public int? MaritalStatus { get; set; }
        public ListItem MaritalStatusSelectedItem { get; set; }
        public int? NumberOfChildren { get; set; }
        public ListItem ChildrenCountSelectedItem { get; set; }
        public bool? Homeowner { get; set; }
        public ListItem HomeownerSelectedItem { get; set; }
        public int? Hobby { get; set; }
        public ListItem HobbySelectedItem { get; set; }
        public string Language { get; set; }
        public ListItem LanguageSelectedItem { get; set; }

        /// <summary>
        /// CreditBeacon bounds are fixed at 0 to 999. The setter does not clamp, so an out-of-range
        /// value is stored as given.
        /// </summary>
        public int CreditBeaconMinValue
        {
            get
            {
                return 0;
            }
        }

        public int CreditBeaconMaxValue
        {
            get
            {
                return 999;
            }
        }

        public int? CreditBeacon
        {
            get
            {
                return creditBeacon;
            }
            set
            {
                creditBeacon = value;
                this.RaisePropertyChanged("CreditBeacon");
            }
        }

        public string Message { get; set; }

    }
}
