/*
 * Pairs a video's remote path with its local path for playback.
 */
namespace RalvaRio.Core.Models
{
    public class VideoPlayerModel
    {
        public string RemotePath { get; set; }
        public string LocalPath { get; set; }
    }
}
