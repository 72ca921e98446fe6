
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Tells that an opportunity's sales team changed.
    /// </summary>
    public class SalesTeamMessage
    {
        public int OpportunityId { get; set; }
    }
}
