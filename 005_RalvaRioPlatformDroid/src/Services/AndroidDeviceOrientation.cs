/*
 * Maps the shared DeviceOrientations values to and from Android's ScreenOrientation on one
 * activity. The activity is held in static fields, so every instance the dependency service
 * creates acts on the activity that Init received.
 */
using Android.App;
using Android.Content.PM;
using RalvaRio.Platform.Droid.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;

[assembly: Xamarin.Forms.Dependency(typeof(AndroidDeviceOrientation))]

namespace RalvaRio.Platform.Droid.Services
{
    /// <summary>
    /// Reads and sets the main activity's screen orientation. Init must run first; Reset returns to
    /// the orientation the activity had then.
    /// </summary>
    public class AndroidDeviceOrientation : IDeviceOrientation
    {
        private static Activity activity;
        /// <summary>
        /// Captured once in Init. A second Init call replaces both the activity and the orientation
        /// that Reset restores.
        /// </summary>
        private static ScreenOrientation initialOrientation;

        public static void Init(Activity activity)
        {
            AndroidDeviceOrientation.activity = activity;
            initialOrientation = activity.RequestedOrientation;
        }

        public DeviceOrientations GetDeviceOrientation()
        {
            // Reads the requested orientation, not the physical one, so this reports what was last
            // asked for. Values such as SensorLandscape or Unspecified map to Undefined.
            switch (activity.RequestedOrientation)
            {
                case ScreenOrientation.Landscape:
                    return DeviceOrientations.Landscape;
                case ScreenOrientation.Portrait:
                    return DeviceOrientations.Portrait;
                case ScreenOrientation.FullSensor:
                    return DeviceOrientations.FullSensor;
                default:
                    return DeviceOrientations.Undefined;
            }
        }

        public void SetDeviceOrientation(DeviceOrientations orientation)
        {
            switch (orientation)
            {
                case DeviceOrientations.Landscape:
                    activity.RequestedOrientation = ScreenOrientation.Landscape;
                    break;
                case DeviceOrientations.Portrait:
                    activity.RequestedOrientation = ScreenOrientation.Portrait;
                    break;
                case DeviceOrientations.FullSensor:
                    activity.RequestedOrientation = ScreenOrientation.FullSensor;
                    break;
                // Undefined and any other value clear the request to Unspecified, so the system
                // chooses the orientation.
                default:
                    activity.RequestedOrientation = ScreenOrientation.Unspecified;
                    break;
            }
        }

        public void ResetDeviceOrientation()
        {
            activity.RequestedOrientation = initialOrientation;
        }
    }
}
