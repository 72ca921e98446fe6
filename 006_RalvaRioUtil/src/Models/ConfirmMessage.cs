/*
 * Carries a yes/no prompt's texts and a callback that receives the user's choice.
 */
using System;
using Xamarin.Forms;

namespace RalvaRio.Util.Models
{
    public class ConfirmMessage
    {
        /// <summary>
        /// The subscription key is "ConfirmationMessage", not the class name.
        /// </summary>
        public const string MessageName = "ConfirmationMessage";

        public string Title { get; private set; }
        public string Message { get; private set; }
        public string AcceptButtonText { get; private set; }
        public string CancelButtonText { get; private set; }
        public Action<bool> Callback { get; private set; }

        /// <summary>
        /// The button labels default to "OK" and "CANCEL".
        /// </summary>
        public ConfirmMessage(string title, string message, Action<bool> callback, string acceptButtonText = "OK", string cancelButtonText = "CANCEL")
        {
            Title = title;
            Message = message;
            AcceptButtonText = acceptButtonText;
            CancelButtonText = cancelButtonText;
            Callback = callback;
        }
    }
}
