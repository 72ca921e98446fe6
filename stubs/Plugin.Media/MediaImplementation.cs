// Stand-in for Plugin.Media's device implementation: the camera takes a blank picture, or records a blank
// video (an MP4 file with no frames), saved in the device's gallery as a camera saves it; picking a photo shows the gallery's files as a dialog, and gives the chosen one
// (none when cancelled).
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        /// <summary>
        /// No camera opens and the options are ignored, so no cropping, compression, resizing or
        /// rotation is applied, unlike Plugin.Media, which applies them to the captured photo; a
        /// white 640 by 480 PNG is written to the gallery folder instead.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            Directory.CreateDirectory(Android.Content.OtherApps.GalleryFolder);
            var path = Path.Combine(Android.Content.OtherApps.GalleryFolder, $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}.png");
            File.WriteAllBytes(path, BlankPicture(640, 480));
            return Task.FromResult(new MediaFile(path));
        }

        /// <summary>
        /// DesiredLength and the other options are ignored, and no camera opens.
        /// </summary>
        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options)
        {
            Directory.CreateDirectory(Android.Content.OtherApps.GalleryFolder);
            var name = $"VID_{DateTime.Now:yyyyMMdd_HHmmss}";
            var path = Path.Combine(Android.Content.OtherApps.GalleryFolder, name + ".mp4");
            for (var index = 1; File.Exists(path); index++)
                path = Path.Combine(Android.Content.OtherApps.GalleryFolder, $"{name}_{index}.mp4");
            File.WriteAllBytes(path, BlankVideo());
            return Task.FromResult(new MediaFile(path));
        }

        /// <summary>
        /// The options' PhotoSize is ignored here, and the chosen file is given as it is.
        /// </summary>
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            var picked = new TaskCompletionSource<MediaFile>();
            Android.Content.OtherApps.ChooseFromGallery(Android.App.Application.Context, path => picked.TrySetResult(path == null ? null : new MediaFile(path)));
            return picked.Task;
        }

        // An MP4 file as a camera starts it: its file type box (isom) and an empty media data box.
        static byte[] BlankVideo()
        {
            var video = new MemoryStream();
            video.Write(new byte[] { 0, 0, 0, 24 });
            video.Write(System.Text.Encoding.ASCII.GetBytes("ftypisom"));
            video.Write(new byte[] { 0, 0, 2, 0 });
            video.Write(System.Text.Encoding.ASCII.GetBytes("isommp41"));
            video.Write(new byte[] { 0, 0, 0, 8 });
            video.Write(System.Text.Encoding.ASCII.GetBytes("mdat"));
            return video.ToArray();
        }

        // A white PNG picture of the given size.
        static byte[] BlankPicture(int width, int height)
        {
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + width * 3];
                Array.Fill(row, (byte)0xFF);
                row[0] = 0;
                for (var y = 0; y < height; y++)
                    zlib.Write(row);
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new byte[13];
            BitConverter.TryWriteBytes(header.AsSpan(0), System.Net.IPAddress.HostToNetworkOrder(width));
            BitConverter.TryWriteBytes(header.AsSpan(4), System.Net.IPAddress.HostToNetworkOrder(height));
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static uint Crc32(byte[] bytes)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var value in bytes)
            {
                crc ^= value;
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var typed = new byte[4 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(type).CopyTo(typed, 0);
            data.CopyTo(typed, 4);
            png.Write(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(data.Length)));
            png.Write(typed);
            png.Write(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((int)Crc32(typed))));
        }
    }
}
