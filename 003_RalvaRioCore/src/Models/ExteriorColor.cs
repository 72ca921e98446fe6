/*
 * A data holder for one exterior colour option, with its image name, RGB text and several
 * description forms.
 */
namespace RalvaRio.Core.Models
{
    public class ExteriorColor
    {
        public string Id { get; set; }

        public string ImageName { get; set; }

        public string RGB { get; set; }

        public string Description { get; set; }

        public string InvertedDescription { get; set; }

        public string SimpleDescription { get; set; }
    }
}
