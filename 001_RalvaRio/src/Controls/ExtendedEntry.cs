using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Entry drawn by the app's own Android renderer.
    /// </summary>
    public class ExtendedEntry : Entry
    {
    }
}
