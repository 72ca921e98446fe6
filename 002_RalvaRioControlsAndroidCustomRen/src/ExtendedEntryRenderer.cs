using Android.Content;
using RalvaRio.Controls;
using RalvaRio.Controls.Android.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedEntry), typeof(ExtendedEntryRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    /// <summary>
    /// Renderer of the app's ExtendedEntry.
    /// </summary>
    public class ExtendedEntryRenderer : EntryRenderer
    {
        public ExtendedEntryRenderer(Context context) : base(context)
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
