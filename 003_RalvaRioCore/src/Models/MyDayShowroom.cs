
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A customer in the showroom on the home page; ID is the customer's.
    /// </summary>
    public class MyDayShowroom
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long? DesklogVisitId { get; set; }
        public string Comments { get; set; }
    }
}
