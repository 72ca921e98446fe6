
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Where a customer came from (Sources endpoint), with its sub-sources.
    /// </summary>
    public class Source
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public System.Collections.Generic.List<SubSource> SubSources { get; set; }
    }
}
