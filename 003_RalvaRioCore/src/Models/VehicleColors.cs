
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A manufacturer colour of a vehicle: exterior or interior (Type, see ColorTypes), its name and
    /// its RGB value.
    /// </summary>
    public class VehicleColors
    {
        public int? Id { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public System.Drawing.Color RGBColor { get; set; }
    }
}
