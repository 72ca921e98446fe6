using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Scroll view that lets a child scroll on its own once a press has lasted
    /// ChildScrollLongPressInterval milliseconds, when IsChildScrollingEnabled is set.
    /// </summary>
    public class ExtendedScrollView : ScrollView
    {
        public static readonly BindableProperty IsChildScrollingEnabledProperty = BindableProperty.Create(
            nameof(IsChildScrollingEnabled), typeof(bool), typeof(ExtendedScrollView), false);

        public static readonly BindableProperty ChildScrollLongPressIntervalProperty = BindableProperty.Create(
            nameof(ChildScrollLongPressInterval), typeof(int), typeof(ExtendedScrollView), 500);

        public bool IsChildScrollingEnabled
        {
            get => (bool)GetValue(IsChildScrollingEnabledProperty);
            set => SetValue(IsChildScrollingEnabledProperty, value);
        }

        public int ChildScrollLongPressInterval
        {
            get => (int)GetValue(ChildScrollLongPressIntervalProperty);
            set => SetValue(ChildScrollLongPressIntervalProperty, value);
        }
    }
}
