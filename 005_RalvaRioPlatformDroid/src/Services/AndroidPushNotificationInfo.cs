/*
 * Builds the Android push-registration record from the app's default shared preferences and the
 * DeviceInfo plugin's device id, with the platform code and OS name fixed.
 */
using Plugin.DeviceInfo;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace RalvaRio.Platform.Droid.Services
{
	public class AndroidPushNotificationInfo : IPushNotificationInfo
	{
  		public AndroidPushNotificationInfo()
		{
		}

		#region IPushNotificationInfo implementation
        public RalvaRio.Util.Models.PushNotificationRegistrationInfo GetPushNotificationRegistrationInfo()
		{
			var sharedPreferences = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
			// Missing keys fall back to defaults: an empty token and old token, token_needs_update
			// false and initial_add true. A fresh install therefore reports an initial add with no
			// token.
			var fcmDeviceToken = sharedPreferences.GetString("device_token", "");
            var regInfo = new PushNotificationRegistrationInfo
            {
                DeviceToken = fcmDeviceToken,
                DeviceId = CrossDeviceInfo.Current.Id,
                TokenPlatform = 3278,
                TokenNeedsUpdate = sharedPreferences.GetBoolean("token_needs_update", false),
				InitialAdd = sharedPreferences.GetBoolean("initial_add", true),
				OldToken = sharedPreferences.GetString("old_token",""),
				OS="android"
			
			};

			return regInfo;
		}
		#endregion
	}
}
