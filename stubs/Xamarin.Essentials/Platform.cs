// Stand-in for Xamarin.Essentials.Platform: its start-up call from DroidMainActivity.OnCreate; the
// stand-ins here need nothing from the activity.
namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(object activity, object bundle)
        {
        }
    }
}
