/*
 * Bindable form model for a customer's insurance policy and agent. Only SelectedState, the zip and
 * phone display texts, the policy dates and the four coverage amounts raise change notifications;
 * changes to the other properties are not announced. Several raw values have separate display
 * counterparts: AgentStateId with SelectedState, AgentZip with ZipDisplayText, and AgentAreaCode
 * plus AgentPhone with PhoneDisplayText. This class never copies between the two sides of any
 * pair, so the code that fills or saves the form must keep each pair in step.
 */
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models
{
    public class CustomerInsurance : BaseBindableObject
    {
        private BindableState selectedState = null;
        private string zipDisplayText = null;
        private string phoneDisplayText = null;

        public int ID { get; set; }

        public int PersonId { get; set; }

        public string InsuranceCompany { get; set; }

        public string InsuranceAgent { get; set; }

        public string AgentAddress { get; set; }

        public string AgentAddress2 { get; set; }

        public string AgentCity { get; set; }

        public int? AgentStateId { get; set; }

        public BindableState SelectedState
        {
            get { return selectedState; }
            set
            {
                selectedState = value;
                // Notification names are string literals, so renaming a property here also means
                // renaming its string.
                this.RaisePropertyChanged("SelectedState");
            }
        }

        public string AgentZip { get; set; }

        public string ZipDisplayText
        {
            get
            {
                return zipDisplayText;
            }
            set
            {
                zipDisplayText = value;
                this.RaisePropertyChanged("ZipDisplayText");
            }
        }

        public string AgentAreaCode { get; set; }

        public string AgentPhone { get; set; }

        public string AgentFullPhone
        {
            get
            {
                // Concatenates area code and number before formatting, so a null part simply drops
                // out. The value is computed on each read and raises no notification when either
                // part changes.
                return PhoneUtility.DisplayText(AgentAreaCode + AgentPhone);
            }
        }

        public string PhoneDisplayText
        {
            get
            {
                return phoneDisplayText;
            }
            set
            {
                phoneDisplayText = value;
                this.RaisePropertyChanged("PhoneDisplayText");
            }
        }

        public string QuotedBy { get; set; }

        public string VerifiedBy { get; set; }

        public string PolicyNumber { get; set; }

        /// <summary>
        /// Both policy dates are nullable. Nothing here compares them, so an expiration earlier
        /// than the effective date is accepted.
        /// </summary>
        private System.DateTime? effectiveDate = null;
        public System.DateTime? EffectiveDate
        {
            get
            {
                return effectiveDate;
            }
            set
            {
                effectiveDate = value;
                this.RaisePropertyChanged("EffectiveDate");
            }
        }

        private System.DateTime? expirationDate = null;
        public System.DateTime? ExpirationDate
        {
            get
            {
                return expirationDate;
            }
            set
            {
                expirationDate = value;
                this.RaisePropertyChanged("ExpirationDate");
            }
        }

        /// <summary>
        /// These min and max properties are fixed bounds for the coverage inputs. Deductibles run
        /// from 0 to 9999 and limits from 0 to 9999999; the limit maximum is an int literal
        /// converted to decimal. The setters do not clamp to these bounds, so an out-of-range value
        /// is stored as given.
        /// </summary>
        public int CollisionDeductibleMinValue
        {
            get
            {
                return 0;
            }
        }

        public int CollisionDeductibleMaxValue
        {
            get
            {
                return 9999;
            }
        }

        public decimal CollisionLimitMinValue
        {
            get
            {
                return 0m;
            }
        }

        public decimal CollisionLimitMaxValue
        {
            get
            {
                return 9999999;
            }
        }

        public int ComprehensiveDeductibleMinValue
        {
            get
            {
                return 0;
            }
        }

        public int ComprehensiveDeductibleMaxValue
        {
            get
            {
                return 9999;
            }
        }

        public decimal ComprehensiveLimitMinValue
        {
            get
            {
                return 0m;
            }
        }

        public decimal ComprehensiveLimitMaxValue
        {
            get
            {
                return 9999999;
            }
        }

        /// <summary>
        /// Being nullable keeps "no value" distinct from a zero deductible or limit.
        /// </summary>
        private int? collDeductible = null;
        public int? CollDeductible
        {
            get
            {
                return collDeductible;
            }
            set
            {
                collDeductible = value;
                this.RaisePropertyChanged("CollDeductible");
            }
        }

        private decimal? collLimit = null;
        public decimal? CollLimit
        {
            get
            {
                return collLimit;
            }
            set
            {
                collLimit = value;
                this.RaisePropertyChanged("CollLimit");
            }
        }

        private int? compDeductible = null;
        public int? CompDeductible
        {
            get
            {
                return compDeductible;
            }
            set
            {
                compDeductible = value;
                this.RaisePropertyChanged("CompDeductible");
            }
        }

        private decimal? compLimit = null;
        public decimal? CompLimit
        {
            get
            {
                return compLimit;
            }
            set
            {
                compLimit = value;
                this.RaisePropertyChanged("CompLimit");
            }
        }

    }
}
