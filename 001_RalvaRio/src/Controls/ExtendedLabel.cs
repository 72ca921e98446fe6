using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Label whose Android renderer applies MaxLines and the truncation modes to the native view.
    /// </summary>
    public class ExtendedLabel : Label
    {
    }
}
