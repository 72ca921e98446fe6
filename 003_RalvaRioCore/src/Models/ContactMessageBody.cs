/*
 * Message payload with a subject, a body, a customer id and an optional deal id.
 */
namespace RalvaRio.Core.Models
{
    public class ContactMessageBody
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public int CustomerId { get; set; }
        public int? DealId { get; set; }
    }
}
