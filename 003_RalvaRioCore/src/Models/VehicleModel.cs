/*
 * Vehicle model entry whose DisplayText mirrors Model and whose SortOrder is always null.
 */
namespace RalvaRio.Core.Models
{
    public class VehicleModel
    {
        public int? id { get; set; }

        public string Model { get; set; }

        public string DisplayText => Model;

        public int? SortOrder => null;
    }
}
