/*
 * JavaScript snippets kept as strings. Each one acts on the editor document's current selection or
 * focus through document.execCommand or the DOM. The link, video-link and image snippets first ask
 * the user for a value with prompt.
 */
namespace RalvaRio.Core.ViewModels
{
    /// <summary>
    /// The scripts the rich-text toolbar sends to the editor (RichTextMessage ExecuteScript), run
    /// in the editor's HTML document.
    /// </summary>
    public static class RichTextScriptCommands
    {
        public const string BOLD = "document.execCommand('bold');";
        public const string ITALIC = "document.execCommand('italic');";
        public const string UNDERLINE = "document.execCommand('underline');";
        public const string OUTDENT = "document.execCommand('outdent');";
        public const string INDENT = "document.execCommand('indent');";
        public const string ORDERED_LIST = "document.execCommand('insertOrderedList');";
        public const string BULLETED_LIST = "document.execCommand('insertUnorderedList');";
        public const string INSERT_LINK = "document.execCommand('createLink', false, prompt('Link'));";
        public const string INSERT_VIDEO_LINK = "document.execCommand('createLink', false, prompt('Video link'));";
        public const string HIDE_KEYBOARD = "document.activeElement.blur();";
        /// <summary>
        /// Replaces the rendered body with its own HTML source as plain text, so the markup shows
        /// as characters that can be edited directly.
        /// </summary>
        public const string CODE_EDITOR = "document.body.textContent = document.body.innerHTML;";
        public const string IMAGE_PICKER = "document.execCommand('insertImage', false, prompt('Image'));";
    }
}
