namespace RalvaRio.Util.Models
{
    /// <summary>
    /// The outcome of a file read, write or transfer. IsDuplicateAction marks a transfer that
    /// waits for an equal one already under way.
    /// </summary>
    public class FileResponse<T> : BaseResponse
    {
        public T Result { get; set; }
        public bool Success { get; set; }
        public bool IsDuplicateAction { get; set; }
    }
}
