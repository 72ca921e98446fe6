
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An activity status (StatusList endpoint), matched to Activity.StatusId.
    /// </summary>
    public class StatusItem
    {
        public long? Id { get; set; }
        public string Name { get; set; }
    }
}
