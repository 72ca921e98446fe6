
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A body type a customer is looking for.
    /// </summary>
    public class CarType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
