using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Picker in the theme's font; the Android renderer draws a drop-down arrow while HasIcon is
    /// set and greys the text while the picker is disabled. Command and CommandParameter hold what
    /// the page runs when an item is picked. PickerEnabled turns the picker on and off.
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

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command), typeof(ICommand), typeof(ExtendedPicker));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            nameof(CommandParameter), typeof(object), typeof(ExtendedPicker));

        public static readonly BindableProperty PickerEnabledProperty = BindableProperty.Create(
            nameof(PickerEnabled), typeof(bool), typeof(ExtendedPicker), true,
            propertyChanged: (bindable, oldValue, newValue) => ((ExtendedPicker)bindable).IsEnabled = (bool)newValue);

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

        public bool PickerEnabled
        {
            get => (bool)GetValue(PickerEnabledProperty);
            set => SetValue(PickerEnabledProperty, value);
        }
    }
}
