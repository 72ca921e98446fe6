// Stand-in for Xamarin.Essentials.PhoneDialer: as Essentials does on Android, the number goes to the phone app
// through a dial intent.
using System;

namespace Xamarin.Essentials
{
    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));

            var intent = new Android.Content.Intent(Android.Content.OtherApps.ActionDial).SetData(Android.Net.Uri.Parse("tel:" + number));
            intent.AddFlags(Android.Content.ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(intent);
        }
    }
}
