
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Outcome of asking for a quote view link (QuoteViewUrl.Status).
    /// </summary>
    public enum QuoteViewUrlStatus
    {
        Unknown = 0,
        Success = 1,
        Failure = 2
    }
}
