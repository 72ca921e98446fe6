/*
 * Holds the image file name for a vehicle view, built from a type and an angle; for example, type
 * "sedan" and angle "front" give "sedan-front.png".
 */
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.Models
{
    public class VehicleDetails
    {
        public VehicleDetails(string vehicleType, string angle)
        {
            ImagePath = string.Format("{0}-{1}.png",vehicleType,angle);
        }

        private string imagePath;
        public string ImagePath
        {
            get
            {
                return imagePath;
            }
            set
            {
                imagePath = value;
            }
        }
    }

}
