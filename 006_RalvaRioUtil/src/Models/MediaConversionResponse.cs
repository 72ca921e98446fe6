namespace RalvaRio.Util.ServiceInterfaces
{
    /// <summary>The outcome of a video conversion: the file written, when it succeeded.</summary>
    public class MediaConversionResponse
    {
        public bool Success { get; set; }
        public string OutputFile { get; set; }
    }

    /// <summary>What clearing the stored videos removed.</summary>
    public class ClearStorageResult
    {
        public bool Success { get; set; }
        public int TotalFiles { get; set; }
        public int DeletedCount { get; set; }
        public int ErrorCount { get; set; }
    }
}
