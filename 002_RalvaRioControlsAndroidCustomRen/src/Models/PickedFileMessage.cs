using System;
using RalvaRio.Controls.FilePickerButton;

namespace RalvaRio.Controls.Android.Models
{
    /// <summary>
    /// Tells that a file was picked in the file chooser of the web view with the given id.
    /// </summary>
    public class PickedFileMessage
    {
        public PickedFileMessage(PickedFile pickedFile, Guid? webViewId)
        {
            PickedFile = pickedFile;
            WebViewId = webViewId;
        }

        public PickedFile PickedFile { get; }

        public Guid? WebViewId { get; }
    }
}
