using System;

namespace RalvaRio.Controls.FilePickerButton
{
    /// <summary>
    /// A file the user picked: its name, where the app stored it, its size in bytes and its
    /// content in base 64. Dispose drops the content once it has been uploaded.
    /// </summary>
    public class PickedFile : IDisposable
    {
        public string FileName { get; set; }

        public string LocalPath { get; set; }

        public long FileSize { get; set; }

        public string Base64Data { get; set; }

        public void Dispose()
        {
            Base64Data = null;
        }
    }
}
