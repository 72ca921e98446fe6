using Android.App;
using Android.Content;
using Android.Content.PM;

namespace RalvaRio.Droid
{
    /// <summary>
    /// Receives the browser's single sign-on redirect to the app's scheme (eleadcrm://sso...,
    /// SecurityService.SsoWebAuthCallbackUrl and its logout URL); the base class reports it as an
    /// SSOMessage.
    /// </summary>
    [Activity(Exported = true, LaunchMode = LaunchMode.SingleTop)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, "android.intent.category.BROWSABLE" }, DataScheme = "eleadcrm", DataHost = "sso")]
    public class WebAuthCallbackActivity : RalvaRio.Controls.Android.CustomRenderers.WebAuthCallbackActivity
    {
    }
}
