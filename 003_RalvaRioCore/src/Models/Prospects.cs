
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A prospect of the desk log (Prospects endpoint); nliColorId marks its status colour.
    /// </summary>
    public class Prospects
    {
        public int PersonId { get; set; }
        public int? nliColorId { get; set; }
    }
}
