/*
 * Carries an alert's title, text, accept label, optional delay and callback for sending between
 * components under the name "AlertMessage".
 */
using System;
using Xamarin.Forms;

namespace RalvaRio.Util.Models
{
    /// <summary>The buttons an alert can offer.</summary>
    public enum AlertButtons
    {
        Ok
    }

    public class AlertMessage
    {
        public const string MessageName = nameof(AlertMessage);

        public static class MessageNames
        {
            /// <summary>
            /// Equals MessageName, so both constants give "AlertMessage".
            /// </summary>
            public const string AlertMessage = MessageName;
        }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public string Accept { get; private set; }
        public int Delay { get; private set; }
        public Action Callback { get; private set; }

        /// <summary>
        /// The button's enum name is upper-cased for the label, so AlertButtons.Ok becomes "OK".
        /// The delay is 0 and there is no callback.
        /// </summary>
        public AlertMessage(string title, string message, AlertButtons buttons) : this(title, message, accept: buttons.ToString().ToUpperInvariant())
        {
        }

        public AlertMessage(string title, string message, int delay = 0, Action callback = null, string accept = "OK")
        {
            Title = title;
            Message = message;
            Accept = accept;
            Delay = delay;
            Callback = callback;
        }
    }

}
