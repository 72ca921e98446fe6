using System;
using Android.App;
using Android.Content;

namespace RalvaRio.Controls.Android.Models
{
    /// <summary>
    /// Asks the main activity to start an activity for a result; the callback gets the request code,
    /// the result code and the returned data.
    /// </summary>
    public class StartActivityMessage
    {
        public StartActivityMessage(Intent intent, int requestCode, Action<int, Result, Intent> callback)
        {
            Intent = intent;
            RequestCode = requestCode;
            Callback = callback;
        }

        public Intent Intent { get; }

        public int RequestCode { get; }

        public Action<int, Result, Intent> Callback { get; }
    }
}
