// Stand-in for Xamarin.FormsMaps, the Android start-up of Xamarin.Forms.Maps that
// DroidMainActivity.OnCreate calls; no map renderer exists here to set up.
namespace Xamarin
{
    public static class FormsMaps
    {
        public static void Init(object activity, object bundle)
        {
        }
    }
}
