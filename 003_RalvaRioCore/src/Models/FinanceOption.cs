/*
 * Wraps a payment type, built either from an enum value or from an integer code. It also provides
 * static converters from integer codes and from names. Codes or names not recognised fall back to
 * PaymentTypes.None.
 */
namespace RalvaRio.Core.Models
{
    using Newtonsoft.Json;

    [JsonObject]
    public class FinanceOption
    {
        public FinanceOption(PaymentTypes pt)
        {
            this.PaymentType = pt;
        }

        public FinanceOption(int val)
        {
            this.PaymentType = ToValue(val);
        }

        public PaymentTypes PaymentType { get; set; }

        public string Name
        {
            get
            {
                return this.PaymentType.ToString();
            }
        }

        /// <summary>
        /// Only the listed codes are cast to the enum, and anything else becomes None. For example,
        /// 714 gives (PaymentTypes)714, while 42 gives None.
        /// </summary>
        public static PaymentTypes ToValue(int val)
        {
            switch (val)
            {
                case 0:
                case 713:
                case 714:
                case 715:
                case 3424:
                    return (PaymentTypes)val;
                default:
                    return PaymentTypes.None;
            }
        }

        /// <summary>
        /// Matching ignores case, and pt must be non-null. An unmatched name such as "Rent" gives
        /// None.
        /// </summary>
        public static PaymentTypes ToValue(string pt)
        {
            if (pt.Equals("Cash", System.StringComparison.OrdinalIgnoreCase))
            {
                return PaymentTypes.Cash;
            }

            if (pt.Equals("Loan", System.StringComparison.OrdinalIgnoreCase))
            {
                return PaymentTypes.Loan;
            }

            // "Finance" is treated as another name for Loan.
            if (pt.Equals("Finance", System.StringComparison.OrdinalIgnoreCase))
            {
                return PaymentTypes.Loan;
            }

            if (pt.Equals("Balloon", System.StringComparison.OrdinalIgnoreCase))
            {
                return PaymentTypes.Balloon;
            }

            if (pt.Equals("Lease", System.StringComparison.OrdinalIgnoreCase))
            {
                return PaymentTypes.Lease;
            }

            if (pt.Equals("OnePay", System.StringComparison.OrdinalIgnoreCase))
            {
                return PaymentTypes.OnePay;
            }

            return PaymentTypes.None;
        }
    }
}
