
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An opportunity status (StatusList endpoint).
    /// </summary>
    public class Status
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
