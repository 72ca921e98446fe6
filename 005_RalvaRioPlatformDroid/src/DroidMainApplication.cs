using System;
using Android.App;
using Android.Runtime;

namespace RalvaRio.Platform.Droid
{
    /// <summary>
    /// The Android application object of the app; the app's MainApplication derives from it.
    /// </summary>
    public class DroidMainApplication : Application
    {
        public DroidMainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
