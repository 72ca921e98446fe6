using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// Header of a collapsible section (CustomerFilters): its Text, and a tap that shows or hides
    /// the view it heads (Content of the section, given as Section).
    /// </summary>
    public class AccordionHeaderView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(AccordionHeaderView), null);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public View Section { get; set; }

        public AccordionHeaderView()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            Content = label;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                if (Section != null)
                    Section.IsVisible = !Section.IsVisible;
            };
            GestureRecognizers.Add(tap);
        }
    }
}
