// Stand-in for Plugin.Media.Abstractions' options of taking and picking a photo and of recording a video.
using System;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full,
        Custom,
        MaxWidthHeight
    }

    /// <summary>
    /// Only PhotoSize here; Plugin.Media's PickMediaOptions also has compression, rotation and size
    /// settings.
    /// </summary>
    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
    }

    public class StoreCameraMediaOptions
    {
        public bool AllowCropping { get; set; }

        public int CompressionQuality { get; set; } = 100;

        public int? MaxWidthHeight { get; set; }

        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;

        public bool RotateImage { get; set; } = true;
    }
    public class StoreVideoOptions : StoreCameraMediaOptions
    {
        public TimeSpan DesiredLength { get; set; } = TimeSpan.FromMinutes(10);
    }
}
