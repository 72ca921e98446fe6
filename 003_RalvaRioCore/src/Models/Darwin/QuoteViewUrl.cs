/*
 * Result of a quote view request: the URL, its status and a message.
 */
namespace RalvaRio.Core.Models.Darwin
{
    public class QuoteViewUrl
    {
        public string Url { get; set; }
        public QuoteViewUrlStatus Status { get; set; }
        public string Message { get; set; }
    }
}
