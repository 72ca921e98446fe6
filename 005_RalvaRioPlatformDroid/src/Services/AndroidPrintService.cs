/*
 * Renders the given HTML in a WebView that is built on the activity from Init and never added to a
 * layout. It then hands that WebView's print adapter to the system print manager under a fixed job
 * and document name.
 */
using Android.App;
using Android.Content;
using Android.Print;
using Android.Webkit;
using RalvaRio.Platform.Droid.Services;
using RalvaRio.Util.ServiceInterfaces;

[assembly: Xamarin.Forms.Dependency(typeof(AndroidPrintService))]

namespace RalvaRio.Platform.Droid.Services
{
    /// <summary>
    /// Prints HTML text through Android's print manager. Init must run first.
    /// </summary>
    public class AndroidPrintService : IPrintService
    {
        private static Activity activity;

        public static void Init(Activity activity)
        {
            AndroidPrintService.activity = activity;
        }

        public void Print(string text)
        {
            var webView = new WebView(activity);
            // With a null base URL, relative links and images in the HTML have nothing to resolve
            // against.
            webView.LoadDataWithBaseURL(null, text, "text/html", "UTF-8", null);
            var printManager = (PrintManager)activity.GetSystemService(Context.PrintService);
            printManager.Print("CRM Mobile Document", webView.CreatePrintDocumentAdapter("CRM Mobile Document"), null);
        }
    }
}
