using System;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// The rich-text (HTML) editor of the e-mail and brochure pages, shown on a page, full screen
    /// or in a popup. Its page model talks to it through RichTextMessage.
    /// </summary>
    public class RichText : View, IDisposable
    {
        public enum EditorTypes
        {
            Page,
            FullScreen,
            Popup,
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Drops the binding context, so a disposed editor no longer holds its page model.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
                return;

            BindingContext = null;
            IsDisposed = true;
        }
    }
}
