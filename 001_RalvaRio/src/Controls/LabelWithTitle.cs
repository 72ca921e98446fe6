/*
 * Builds two labels stacked vertically, the title first, each bound to one of this control's
 * properties.
 */
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// A value shown under its title, such as a counter on a statistics page.
    /// </summary>
    public class LabelWithTitle : StackLayout
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title), typeof(string), typeof(LabelWithTitle), null);

        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            nameof(Value), typeof(string), typeof(LabelWithTitle), null);

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public LabelWithTitle()
        {
            var titleLabel = new Label();
            // With the source set to this control, the labels follow Title and Value even when a
            // page gives the control a view model as its BindingContext; a null property shows an
            // empty label.
            titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

            var valueLabel = new Label();
            valueLabel.SetBinding(Label.TextProperty, new Binding(nameof(Value), source: this));

            Children.Add(titleLabel);
            Children.Add(valueLabel);
        }
    }
}
