
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// How a customer came in (UpTypes list), e.g. showroom, phone or service.
    /// </summary>
    public class UpType
    {
        public int id { get; set; }
        public string Name { get; set; }
    }
}
