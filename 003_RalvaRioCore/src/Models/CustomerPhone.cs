/*
 * Plain record pairing a customer's string id and name with a phone number.
 */
using Plugin.Connectivity;

namespace RalvaRio.Core.Models
{
    public class CustomerPhone
    {
        public string CustomerId { get; set; }
        public string PhoneNumber { get; set; }
        public string CustomerName { get; set; }
    }
}
