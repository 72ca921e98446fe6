
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The colour types a VehicleColors entry carries in Type.
    /// </summary>
    public static class ColorTypes
    {
        public const string Exterior = "Exterior";
        public const string Interior = "Interior";
    }
}
