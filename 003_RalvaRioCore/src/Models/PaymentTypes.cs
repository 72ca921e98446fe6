
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The payment type of a quote; the values are the server's payment type ids (FinanceOption
    /// casts 0, 713, 714, 715 and 3424 to it).
    /// </summary>
    public enum PaymentTypes
    {
        None = -1,
        Cash = 0,
        Loan = 713,
        Balloon = 714,
        Lease = 715,
        OnePay = 3424,
        Rate = 1
    }
}
