using Xamarin.Forms;

namespace RalvaRio.Controls
{
    public delegate void EntryWithLabelTextChangedHandler(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e);

    /// <summary>
    /// A titled entry. Text follows the entry both ways, and every change of the entry's text is
    /// passed on in OnTextChanged with this control and its entry, so a page can check or rewrite
    /// the text by the field's title.
    /// </summary>
    public class EntryWithLabel : StackLayout
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title), typeof(string), typeof(EntryWithLabel), null);

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(EntryWithLabel), null, BindingMode.TwoWay);

        public event EntryWithLabelTextChangedHandler OnTextChanged;

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ExtendedEntry Entry { get; }

        public EntryWithLabel()
        {
            var titleLabel = new Label();
            titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

            Entry = new ExtendedEntry();
            Entry.SetBinding(Xamarin.Forms.Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            Entry.TextChanged += (sender, e) => OnTextChanged?.Invoke(this, Entry, e);

            Children.Add(titleLabel);
            Children.Add(Entry);
        }
    }
}
