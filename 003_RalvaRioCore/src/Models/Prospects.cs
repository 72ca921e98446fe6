
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A prospect of the desk log (Prospects endpoint): the customer and his deal; nliColorId marks
    /// its status colour.
    /// </summary>
    public class Prospects
    {
        public int PersonId { get; set; }
        public int? nliColorId { get; set; }
        public string CustomerName { get; set; }
        public string Status { get; set; }
        public string Salesperson { get; set; }
        public System.DateTime? DateIn { get; set; }
    }
}
