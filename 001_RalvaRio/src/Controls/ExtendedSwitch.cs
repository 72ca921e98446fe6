using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Switch whose Android renderer tints the thumb with the theme's accent colour when on.
    /// Command and CommandParameter hold what the page's Toggled handler runs.
    /// </summary>
    public class ExtendedSwitch : Switch
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command), typeof(ICommand), typeof(ExtendedSwitch));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            nameof(CommandParameter), typeof(object), typeof(ExtendedSwitch));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
    }
}
