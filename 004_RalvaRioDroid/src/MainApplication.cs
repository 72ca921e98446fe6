/*
 * Android application class that adds nothing to its shared base beyond forwarding the runtime
 * constructor.
 */
using Android.App;
using Android.Runtime;

using RalvaRio.Platform.Droid;

namespace RalvaRio.Droid
{
    [Application]
    public class MainApplication : DroidMainApplication
    {
        public MainApplication(System.IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {
        }
    }
}
