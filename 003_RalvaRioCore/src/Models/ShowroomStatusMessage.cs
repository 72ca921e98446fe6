
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Tells that a customer was added to, removed from or left the showroom.
    /// </summary>
    public class ShowroomStatusMessage
    {
        public enum StatusTypes
        {
            Added,
            Removed,
            Left
        }

        public ShowroomStatusMessage(long customerId, int dealId, StatusTypes status)
        {
            CustomerId = customerId;
            DealId = dealId;
            Status = status;
        }

        public long CustomerId { get; }
        public int DealId { get; }
        public StatusTypes Status { get; }
    }
}
