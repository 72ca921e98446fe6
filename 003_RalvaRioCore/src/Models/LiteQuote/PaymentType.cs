/*
 * A payment type id and name with a default flag; the name serves as display text.
 */
namespace RalvaRio.Core.Models.LiteQuote
{
    public class PaymentType
    {
        // Properties
        public int PaymentTypeId { get; set; }

        public string PaymentName { get; set; }

        public bool isDefault { get; set; }

        public string DisplayText => PaymentName;
    }
}
