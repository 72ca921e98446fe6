/*
 * Replaces the Android renderer for every NavigationPage and hides the Forms navigation bar on
 * each page it renders. The base renderer is built from a context stored by the static Init, so
 * Init has to be called before any NavigationPage is rendered.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.NavigationPage), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedNavigationPageRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedNavigationPageRenderer : NavigationPageRenderer
    {
        // ============================================================
        // Static Properties
        // ============================================================
        private static Context mainActivityContext;
      
        // ============================================================
        // Convenience Properties
        // ============================================================
        private NavigationPage page => Element;
        private ViewGroup nativeView => ViewGroup;
        private bool isLoaded => page != null && nativeView != null;

        // ============================================================
        // Constructor and Initialization
        // ============================================================
        public ExtendedNavigationPageRenderer(Context context) : base(mainActivityContext)
        {
        }

        /// <summary>
        /// Stores the context that each later constructor hands to the base renderer; the
        /// constructor's own context argument is not forwarded.
        /// </summary>
        public static void Init(Context context)
        {
            mainActivityContext = context;
        }

        // ============================================================
        // OnElementChanged Handler
        // ============================================================
        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);

            // Returns early when either the element or the native ViewGroup is missing, so the
            // navigation bar setter is only called with a real page.
            if (!isLoaded)
            {
                return;
            }

            // Remove native navigation bar
            NavigationPage.SetHasNavigationBar(page, false);
        }
    }
}
