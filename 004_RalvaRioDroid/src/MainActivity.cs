/*
 * Android launcher activity for the CRM Mobile app, built on a shared base activity. It tints the
 * status bar once the base setup has run. It also registers this app's own IAppService
 * implementation and starts the geolocator service on top of the base dependency registrations.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Graphics;
using Xamarin.Forms;
using RalvaRio.Droid.Services;
using FreshMvvm;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Platform.Droid.Services;
using RalvaRio.Platform.Droid;

namespace RalvaRio.Droid
{
    [Activity(Label = "CRM Mobile", Icon = "@drawable/AppIcon", RoundIcon = "@drawable/AppIconRound", Theme = "@style/MyTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleInstance, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : DroidMainActivity
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // The status bar tint is applied only after base.OnCreate has finished its setup.
            Window.SetStatusBarColor(Android.Graphics.Color.ParseColor("#37474f"));
        }

        public override void RegisterIoC()
        {
            // Base registrations run first, so the IAppService mapping below is added after the
            // shared ones.
            base.RegisterIoC();

            FreshIOC.Container.Register<IAppService, ALNOVIAAppService>();
            // The geolocator service is initialized with this activity's runtime type.
            DroidGeolocatorService.Init(GetType());
        }
    }
}
