
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A customer as the customer search lists it.
    /// </summary>
    public class TrimmedCustomer
    {
        public int? CustomerId { get; set; }
        public string FullName { get; set; }
        public string PrimaryPhone { get; set; }
        public string MatchPercentage { get; set; }
        public int? OpportunityStatusId { get; set; }
    }
}
