/*
 * Pairs a display title with an integer count.
 */
namespace RalvaRio.Core.Models
{
    public class LabeledTotal
    {
        public string Title { get; set; }
        public int Total { get; set; }
    }
}
