/*
 * Builds an image file name from vehicle type and angle; e.g. "truck" and "front" give
 * "truck-front.png".
 */
namespace RalvaRio.Core.Models
{
    public class DamageAngleImage
    {
        private string imagePath;

        public DamageAngleImage(string vehicleType, string angle)
        {
            ImagePath = $"{vehicleType}-{angle}.png";
        }

        public string ImagePath { get => imagePath; set => imagePath = value; }
    }
}
