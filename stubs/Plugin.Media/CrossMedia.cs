// Stand-in for Plugin.Media.CrossMedia: the device's camera and photo gallery.
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; set; } = new MediaImplementation();
    }
}
