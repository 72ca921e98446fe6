/*
 * Carries the body text of a customer text message.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerTextMessaging
    {
        public string TextBody { get; set; }
    }
}
