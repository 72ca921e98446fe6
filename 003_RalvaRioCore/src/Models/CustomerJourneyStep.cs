/*
 * Plain data for one step of a customer's journey on a deal: sort order, completion and active
 * flags, sub-step markers, and company, customer and deal ids.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerJourneyStep
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string StepDefault { get; set; }
        public bool IsSubStep { get; set; }
        public bool IsComplete { get; set; }
        public int SortOrder { get; set; }
        public bool IsActive { get; set; }
        public int CompanyId { get; set; }
        public bool IsSubStatus { get; set; }
        public int CustomerId { get; set; }
        public int DealId { get; set; }
    }
}
