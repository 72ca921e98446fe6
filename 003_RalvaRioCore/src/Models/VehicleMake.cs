/*
 * Vehicle make item for lists, where the display text is the make name and the sort order is
 * always null.
 */
namespace RalvaRio.Core.Models
{
    public class VehicleMake
    {
        public int? id { get; set; }

        public string Make { get; set; }

        public string DisplayText
        {
            get
            {
                return Make;
            }
        }

        public int? SortOrder
        {
            get
            {
                return null;
            }
        }

    }
}
