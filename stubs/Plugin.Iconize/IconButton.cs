// Stand-in for Plugin.Iconize.IconButton: a button whose text names an icon ("mdi-phone"), drawn
// in IconColor.
using Xamarin.Forms;

namespace Plugin.Iconize
{
    public class IconButton : Button
    {
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconButton), Color.Default);

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }
    }
}
