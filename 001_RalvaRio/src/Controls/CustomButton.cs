using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Button whose text may take MaxLines lines; LineBreak, when it is a truncation mode, says
    /// where the Android renderer cuts text that does not fit.
    /// </summary>
    public class CustomButton : Button
    {
        public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create(
            nameof(MaxLines), typeof(int), typeof(CustomButton), 1);

        public static readonly BindableProperty LineBreakProperty = BindableProperty.Create(
            nameof(LineBreak), typeof(LineBreakMode?), typeof(CustomButton), null);

        public int MaxLines
        {
            get => (int)GetValue(MaxLinesProperty);
            set => SetValue(MaxLinesProperty, value);
        }

        public LineBreakMode? LineBreak
        {
            get => (LineBreakMode?)GetValue(LineBreakProperty);
            set => SetValue(LineBreakProperty, value);
        }
    }
}
