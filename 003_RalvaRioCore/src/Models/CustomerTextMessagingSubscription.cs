/*
 * Holds a customer's text messaging subscription: status, customer id, client token and relative
 * client URL.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerTextMessagingSubscription
    {
        public string SubscriptionStatus { get; set; }
        public int CustomerId { get; set; }
        public string ClientToken { get; set; }
        public string RelativeClientUrl { get; set; }
    }
}
