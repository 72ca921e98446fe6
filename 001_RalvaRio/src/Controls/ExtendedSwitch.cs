using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Switch whose Android renderer tints the thumb with the theme's accent colour when on.
    /// </summary>
    public class ExtendedSwitch : Switch
    {
    }
}
