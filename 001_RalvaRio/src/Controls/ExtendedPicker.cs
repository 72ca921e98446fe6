using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Picker in the theme's font; the Android renderer draws a drop-down arrow while HasIcon is
    /// set and greys the text while the picker is disabled. Command and CommandParameter hold what
    /// the page runs when an item is picked. PickerEnabled is the on/off state that a view keeps for
    /// the picker; the renderer reads IsEnabled only, so it neither greys nor stops the picker. A
    /// SelectedItem set before the ItemsSource arrives stays selected when the items hold it.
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
            nameof(PickerEnabled), typeof(bool), typeof(ExtendedPicker), true);

        object selectedBeforeItems;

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

        public ExtendedPicker()
        {
            // Picker drops the SelectedItem when its items are reset: one set before the ItemsSource
            // arrived (a list row's picker whose items are the page's) is chosen again once it is added.
            ((INotifyCollectionChanged)Items).CollectionChanged += (sender, e) =>
            {
                if (SelectedItem == null && selectedBeforeItems != null && ItemsSource.IndexOf(selectedBeforeItems) is int index && index >= 0 && index < Items.Count)
                {
                    SelectedItem = selectedBeforeItems;
                    selectedBeforeItems = null;
                }
            };
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == ItemsSourceProperty.PropertyName)
                selectedBeforeItems = ItemsSource != null && SelectedIndex == -1 ? SelectedItem : null;
        }
    }
}
