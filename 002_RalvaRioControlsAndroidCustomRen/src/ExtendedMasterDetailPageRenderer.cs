/*
 * Closes an open flyout menu when the user touches outside it; otherwise it behaves like the
 * standard MasterDetailPage renderer. OnElementChanged stores the page, and OnInterceptTouchEvent
 * checks each intercepted touch. If the page is a presented FlyoutPage and the touch's x position,
 * passed through TouchableImageRenderer.DpToPixels, lies beyond the menu's width, IsPresented is
 * cleared on the main thread after a 100 ms delay. The touch is always passed on to the base
 * implementation, so it is still handled as usual.
 */
using Android.Content;
using Android.Views;
using RalvaRio.Util.Helpers;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.MasterDetailPage), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedMasterDetailPageRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedMasterDetailPageRenderer : MasterDetailPageRenderer
    {
        /// <summary>
        /// Every instance passes this static context to its base constructor, and the constructor's
        /// own context argument is not forwarded. Init therefore has to run before the first
        /// renderer is created.
        /// </summary>
        private static Context mainActivityContext;

        private MasterDetailPage navContainer { get; set; }

        public ExtendedMasterDetailPageRenderer(Context context)
            : base(mainActivityContext)
        {
        }

        public static void Init(Context context)
        {
            mainActivityContext = context;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            try
            {
                // The cast gives null for a page that is not a FlyoutPage, and the check below
                // then skips the whole close path.
                var flyoutPage = navContainer as FlyoutPage;
                if (flyoutPage?.IsPresented == true)
                {
                    // Bounds is a value type, so this check passes whenever Master is set.
                    if (this.navContainer.Master?.Bounds != null)
                    {
                        // Calculate the correct point depending on the device's densigy
                        double x = TouchableImageRenderer.DpToPixels(this.Context, ev.RawX);

                        // Close the MasterPage when the touch lands outside of it
                        if (x > this.navContainer.Master.Bounds.Width)
                        {
                            // Example: with a menu 300 wide, a touch that converts to 350 closes
                            // the menu and one at 250 does not. The close runs outside this call:
                            // a background task waits 100 ms, then posts the change to the UI
                            // thread, where any failure is logged.
                            Task.Run(async () =>
                            {
                                await Task.Delay(100);
                                Device.BeginInvokeOnMainThread(() => 
                                {
                                    try
                                    {
                                        var presentedPage = (FlyoutPage)this.navContainer;
                                        presentedPage.IsPresented = false;
                                    }
                                    catch (Exception ex)
                                    {
                                        ServiceHelper.LoggingService.LogException<Util.Models.Logging.ExceptionLoggingInfo>(new Util.Models.Logging.ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(this.GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "programmatically hide the main menu")));
                                    }
                                });
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            
            return base.OnInterceptTouchEvent(ev);
        }

        protected override void OnElementChanged(global::Xamarin.Forms.VisualElement oldElement, global::Xamarin.Forms.VisualElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
            this.navContainer = newElement as MasterDetailPage;
        }
    }
}
