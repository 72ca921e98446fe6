
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Where a customer came from (Sources endpoint).
    /// </summary>
    public class Source
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
