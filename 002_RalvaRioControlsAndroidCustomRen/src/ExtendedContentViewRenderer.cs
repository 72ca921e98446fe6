using Android.Content;
using RalvaRio.Controls.Android.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ContentView), typeof(ExtendedContentViewRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    /// <summary>
    /// Renderer of the app's content views.
    /// </summary>
    public class ExtendedContentViewRenderer : VisualElementRenderer<ContentView>
    {
        public ExtendedContentViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Called at the start so the renderer's assembly is loaded before Forms looks for renderers.
        /// </summary>
        public static void Init()
        {
        }
    }
}
