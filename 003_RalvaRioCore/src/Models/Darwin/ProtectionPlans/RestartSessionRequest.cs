/*
 * Holds a payment type id and a session token as a plain request payload.
 */
namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class RestartSessionRequest
    {
        public int PaymentTypeId { get; set; }
        public string SessionToken { get; set; }
    }
}
