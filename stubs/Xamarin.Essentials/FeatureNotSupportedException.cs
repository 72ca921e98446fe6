// Stand-in for Xamarin.Essentials.FeatureNotSupportedException: what a call gets on a device that
// lacks the feature.
using System;

namespace Xamarin.Essentials
{
    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException()
        {
        }

        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }
}
