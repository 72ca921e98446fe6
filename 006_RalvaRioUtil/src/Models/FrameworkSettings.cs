/*
 * Groups the settings for each external service and gives a reduced copy for startup.
 */
using System;
using RalvaRio.Util.Helpers;
using Plugin.DeviceInfo.Abstractions;

namespace RalvaRio.Util.Models
{
    public class FrameworkSettings
    {
        public AmplitudeSettings Amplitude { get; set; }
        public AppCenterSettings AppCenter { get; set; }
        public AWSSettings AWS { get; set; }
        public BarCodeScannerSettings BarCodeScanner { get; set; }
        public LicenseScannerSettings LicenseScanner { get; set; }
        /// <summary>
        /// The copy holds deep clones of only Amplitude and AppCenter. AWS, BarCodeScanner and
        /// LicenseScanner stay null in it, so the startup copy shares no objects with the original.
        /// </summary>
        public FrameworkSettings GetStartupSettings()
        {
            return new FrameworkSettings
            {
                Amplitude = UtilsHelper.DeepClone(Amplitude),
                AppCenter = UtilsHelper.DeepClone(AppCenter)
            };
        }
    }

    public class AmplitudeSettings
    {
        public string AppId { get; set; }
    }

    public class AppCenterSettings
    {
        public string AppId { get; set; }
        /// <summary>
        /// Builds "platform=AppId;" with the platform name lower-cased, so Android and AppId "x"
        /// give "android=x;".
        /// </summary>
        public string GetInitSecret(Platform platform)
        {
            return platform.ToString().ToLower() + "=" + AppId + ";";
        }
    }

    public class AWSSettings
    {
        public string S3Bucket { get; set; }
        public string KeyId { get; set; }
        public string Secret { get; set; }
    }

    public class BarCodeScannerSettings
    {
        public string LicenseKey { get; set; }
    }

    public class LicenseScannerSettings
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SubscriptionId { get; set; }
    }

}
