namespace RalvaRio.Util.Models.MediaModels
{
    /// <summary>The server's answer to a video upload; id 0 means it was refused.</summary>
    public class UploadVideoModel
    {
        public long id { get; set; }
        public string FriendlyMessage { get; set; }
    }
}
