[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.StackLayout), typeof(RalvaRio.Platform.Droid.CustomRenderers.StackLayoutRenderer))]

namespace RalvaRio.Platform.Droid.CustomRenderers
{
    using Android.Content;
    using Xamarin.Forms;
    using View = Android.Views.View;

    /// <summary>
    /// Stack layout renderer.
    /// </summary>
    public class StackLayoutRenderer : Xamarin.Forms.Platform.Android.VisualElementRenderer<StackLayout>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="StackLayoutRenderer"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public StackLayoutRenderer(Context context)
            : base(context)
        {
        }
        #endregion
    }
}
