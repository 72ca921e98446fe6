using System;

namespace RalvaRio.Util.Helpers
{
    /// <summary>Distances and speeds of the positions a test drive records.</summary>
    public static class MappingUtils
    {
        private const double EarthRadiusInMeters = 6371000;
        private const double MetersPerMile = 1609.344;

        public static double MetersPerSecondToMPH(double metersPerSecond) => metersPerSecond * 3600 / MetersPerMile;

        /// <summary>
        /// The great-circle distance between two points, in meters for unit "m", kilometers for
        /// "km", else in miles.
        /// </summary>
        public static double DistanceBetween(double latitude1, double longitude1, double latitude2, double longitude2, string unit)
        {
            double ToRadians(double degrees) => degrees * Math.PI / 180;
            var latitudeDelta = ToRadians(latitude2 - latitude1);
            var longitudeDelta = ToRadians(longitude2 - longitude1);
            var a = Math.Sin(latitudeDelta / 2) * Math.Sin(latitudeDelta / 2)
                    + Math.Cos(ToRadians(latitude1)) * Math.Cos(ToRadians(latitude2)) * Math.Sin(longitudeDelta / 2) * Math.Sin(longitudeDelta / 2);
            var meters = EarthRadiusInMeters * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            switch (unit)
            {
                case "m":
                    return meters;
                case "km":
                    return meters / 1000;
                default:
                    return meters / MetersPerMile;
            }
        }
    }

    public static class ApplicationConfiguration
    {
        /// <summary>The assembly that holds the app's custom controls.</summary>
        public const string assemblyName = "RalvaRio.Controls";
    }
}
