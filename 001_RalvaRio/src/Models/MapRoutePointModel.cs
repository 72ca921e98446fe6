namespace RalvaRio.Controls.Models
{
    /// <summary>
    /// One point of a test-drive route on the map.
    /// </summary>
    public class MapRoutePointModel
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
