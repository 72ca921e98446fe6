/*
 * Names the device type from the runtime platform and idiom, for example "iPad" for an iOS tablet.
 */
using Xamarin.Forms;

namespace RalvaRio.Util.Helpers
{
    public static class DeviceUtility
    {
        /// <summary>
        /// Android phones and tablets get generic names, while iOS ones get Apple's names.
        /// </summary>
        public static string GetPlatformDeviceType()
        {
            // Stays empty for any other platform, or for an idiom that is neither phone nor
            // tablet, such as desktop.
            var deviceType = string.Empty;
            if (Device.RuntimePlatform == Device.iOS)
            {
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    deviceType = "iPhone";
                }
                else if (Device.Idiom == TargetIdiom.Tablet)
                {
                    deviceType = "iPad";
                }
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    deviceType = "Phone";
                }
                else if (Device.Idiom == TargetIdiom.Tablet)
                {
                    deviceType = "Tablet";
                }
            }

            return deviceType;
        }

    }

}
