/*
 * Builds the path for a lite quote request, chosen by Method.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class LiteQuoteQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            Get, 
            GetLenders, 
            GetPaymentTypes
        }

        public Methods Method { get; set; }
        public int CustomerId { get; set; }
        public int PaymentTypeId { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Method)
            {
                // Get gives "/Customer/N" from CustomerId, and GetLenders gives
                // "/Lenders/ByPaymentType/N" from PaymentTypeId. GetPaymentTypes needs no id and
                // gives "/PaymentTypes".
                case Methods.Get:
                    url = string.Format("{0}/Customer/{1}", url, this.CustomerId);
                    break;
                case Methods.GetLenders:
                    url = string.Format("{0}/Lenders/ByPaymentType/{1}", url, this.PaymentTypeId);
                    break;
                case Methods.GetPaymentTypes:
                    url += "/PaymentTypes";
                    break;
            }

            return url;
        }
    }
}
