using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Picker in the theme's font; the Android renderer draws a drop-down arrow while HasIcon is
    /// set and greys the text while the picker is disabled.
    /// </summary>
    public class ExtendedPicker : Picker
    {
        public static readonly BindableProperty HasIconProperty = BindableProperty.Create(
            nameof(HasIcon), typeof(bool), typeof(ExtendedPicker), true);

        public bool HasIcon
        {
            get => (bool)GetValue(HasIconProperty);
            set => SetValue(HasIconProperty, value);
        }
    }
}
