// Stand-in for Xamarin.Essentials.PhoneDialer: this device has no phone, as Essentials reports it.
using System;

namespace Xamarin.Essentials
{
    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));

            throw new FeatureNotSupportedException();
        }
    }
}
