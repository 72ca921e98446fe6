// Stand-in for Xamarin.Forms.Maps.MapSpan: the part of the map shown, a centre and a radius.
namespace Xamarin.Forms.Maps
{
    public sealed class MapSpan
    {
        public MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            return new MapSpan(center, radius);
        }
    }
}
