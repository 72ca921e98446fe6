/*
 * Lets a child of an ExtendedScrollView take over scrolling once the finger has rested for a
 * long-press interval. With IsChildScrollingEnabled off, both touch methods defer directly to
 * ScrollViewRenderer. Otherwise OnInterceptTouchEvent starts a timer on Down. A Move that arrives
 * after ChildScrollLongPressInterval stops this view and its parents from intercepting, so the
 * rest of the gesture goes to the child. Up or Cancel, seen by either touch method, resets the
 * state and lets the scroll view intercept again.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;
using RalvaRio.Controls.Android.CustomRenderers;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.ExtendedScrollView), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedScrollViewRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedScrollViewRenderer : ScrollViewRenderer
    {
        // ////////////////////////////////////////////
        // Private Variables
        // ////////////////////////////////////////////

        // Do we allow the child view to scroll or not.
        private bool? childScrollingEnabled;
        // Should the touch/gesture mechanics output debugging information.
        private static bool OUTPUT_DEBUGGING = false;

        // ////////////////////////////////////////////
        // Private Properties
        // ////////////////////////////////////////////

        private ExtendedScrollView extendedScrollView => this.Element as ExtendedScrollView;

        // ////////////////////////////////////////////
        // Constructor
        // ////////////////////////////////////////////

        public ExtendedScrollViewRenderer(Context context) : base(context)
        { }

        // ////////////////////////////////////////////
        // Private Properties
        // ////////////////////////////////////////////

        private bool isLoaded => this.extendedScrollView != null;

        // ////////////////////////////////////////////
        // Overrides
        // ////////////////////////////////////////////

        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            if (!this.isLoaded)
            {
                return;
            }
        }

        public override bool OnInterceptTouchEvent(global::Android.Views.MotionEvent ev)
        {
            if (!this.isLoaded)
            {
                // A renderer without an ExtendedScrollView element neither intercepts nor consumes
                // touches.
                return false;
            }

            if (!this.extendedScrollView.IsChildScrollingEnabled)
            {
                return base.OnInterceptTouchEvent(ev);
            }

            switch (ev.Action)
            {
                case global::Android.Views.MotionEventActions.Down:
                    this.DebugWrite("ExtendedScrollViewRenderer.OnInterceptTouchEvent: Touches Began.");
                    // false marks a gesture in progress whose long-press interval has not yet
                    // passed. null means no gesture is active, and true means the child may
                    // scroll.
                    this.childScrollingEnabled = false;
                    // The task only turns false into true, so if Up or Cancel has already reset
                    // the flag to null, a late timer changes nothing. Example: with an interval of
                    // 500 ms, a Move at 300 ms still scrolls this view, while a Move at 600 ms
                    // hands scrolling to the child.
                    Task.Run(async () =>
                    {
                        await Task.Delay(this.extendedScrollView.ChildScrollLongPressInterval);
                        if (this.childScrollingEnabled == false)
                        {
                            this.childScrollingEnabled = true;
                            this.DebugWrite("ExtendedScrollViewRenderer.OnInterceptTouchEvent: Flag set to enable scrolling in child views.");
                        }
                    });
                    break;

                // if the child can scroll allow it to do so
                case global::Android.Views.MotionEventActions.Move:
                    this.DebugWrite($"ExtendedScrollViewRenderer.OnInterceptTouchEvent: MotionEvent = {ev.Action}");
                    if (this.childScrollingEnabled == true)
                    {
                        // After this request Android skips OnInterceptTouchEvent on this view and
                        // its ancestors for the rest of the gesture, so the touch stays with the
                        // child.
                        this.RequestDisallowInterceptTouchEvent(true);
                        this.DebugWrite($"ExtendedScrollViewRenderer.OnInterceptTouchEvent: Scrolling enabled on child views.");
                    }

                    break;

                // scroll the parent
                case global::Android.Views.MotionEventActions.Up:
                case global::Android.Views.MotionEventActions.Cancel:
                    // Clearing the flag to null makes any pending delay task leave it alone, and
                    // allowing interception again returns later gestures to the scroll view.
                    this.childScrollingEnabled = null;
                    this.RequestDisallowInterceptTouchEvent(false);
                    this.DebugWrite($"ExtendedScrollViewRenderer.OnInterceptTouchEvent: Touches Ended. Scrolling enabled on ExtendedScrollView.");
                    break;

                default:
                    this.DebugWrite($"ExtendedScrollViewRenderer.OnInterceptTouchEvent: Unhandled MotionEvent = {ev.Action}");
                    break;
            }

            // The base result still decides whether this view intercepts; the switch above only
            // manages the flag and the disallow request.
            return base.OnInterceptTouchEvent(ev);
        }

        public override bool OnTouchEvent(global::Android.Views.MotionEvent ev)
        {
            if (!this.isLoaded)
            {
                return false;
            }

            if (!this.extendedScrollView.IsChildScrollingEnabled)
            {
                return base.OnTouchEvent(ev);
            }

            switch (ev.Action)
            {
                // scroll the parent
                case global::Android.Views.MotionEventActions.Up:
                case global::Android.Views.MotionEventActions.Cancel:
                    // Once this view has taken the gesture, Up or Cancel arrives here rather than
                    // at OnInterceptTouchEvent, so the same reset is repeated.
                    this.childScrollingEnabled = null;
                    this.RequestDisallowInterceptTouchEvent(false);
                    this.DebugWrite($"ExtendedScrollViewRenderer.OnTouchEvent: Touches Ended. Scrolling enabled on ExtendedScrollView.");
                    break;

                default:
                    this.DebugWrite($"ExtendedScrollViewRenderer.OnTouchEvent: Unhandled MotionEvent = {ev.Action}");
                    break;
            }

            return base.OnTouchEvent(ev);
        }

        /// <summary>
        /// A method to consolidate debug writes for UI interaction to a single location
        /// </summary>
        /// <param name="message">The string to output to Debug</param>
        private void DebugWrite(string message)
        {
            if (OUTPUT_DEBUGGING)
            {
                System.Diagnostics.Debug.WriteLine(message);
            }
        }
    }
}
