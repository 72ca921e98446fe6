using System;

namespace RalvaRio.Util.Models
{
    /// <summary>
    /// A file attached to an e-mail or a message; Data holds its content in base64.
    /// </summary>
    public class Attachment
    {
        public string FileName { get; set; }
        public string DisplayName { get; set; }
        public AttachmentType Type { get; set; }
        public string Data { get; set; }
        public DateTime Created { get; set; } = DateTime.Now;

        /// <summary>
        /// An attachment can be sent once it has a file name and content; a worksheet goes by its file
        /// name alone (QuoteWorksheetPageModel.EmailClicked).
        /// </summary>
        public bool IsValid => !string.IsNullOrEmpty(FileName) && (Type == AttachmentType.Worksheet || !string.IsNullOrEmpty(Data));
    }
}
