using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace RalvaRio.Core.Controls.LabelExts
{
    /// <summary>
    /// A Label whose properties are bound by the LabelExtBinding items of its Bindings list: each
    /// binds the Label property it names (PropertyName) to its Path, through its transforms. Of
    /// several items for the same property, the first that gives a value shows, and the later
    /// stand in while it gives none. An item whose transforms end in a colour (BoolToColor) binds
    /// the property to the plain value and TextColor through them.
    /// </summary>
    public class LabelExt : Label, IMultiValueConverter
    {
        public ObservableCollection<LabelExtBinding> Bindings { get; } = new ObservableCollection<LabelExtBinding>();

        public LabelExt()
        {
            Bindings.CollectionChanged += (sender, e) => Apply();
        }

        protected override void OnBindingContextChanged()
        {
            foreach (var binding in Bindings)
                binding.ClearCache();
            // The XAML fills the items after adding them, so they are (re)applied here too.
            Apply();
            base.OnBindingContextChanged();
        }

        void Apply()
        {
            foreach (var items in Bindings.GroupBy(binding => binding.FindProperty(GetType())).Where(items => items.Key != null))
            {
                var property = items.Key;
                var binding = items.First();
                // Several items for one property: the first value given shows (Convert).
                if (items.Count() > 1)
                    SetBinding(property, new MultiBinding { Bindings = items.Select(item => (BindingBase)item.CreateBinding()).ToList(), Converter = this });
                // A chain that ends in a colour colours the label; the property shows the plain value.
                else if (binding.GivesColor && property != TextColorProperty)
                {
                    SetBinding(property, new Binding(binding.Path, binding.Mode));
                    SetBinding(TextColorProperty, binding.CreateBinding());
                }
                else
                    SetBinding(property, binding.CreateBinding());
            }
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            => values.FirstOrDefault(value => value != null && value != BindableProperty.UnsetValue && !"".Equals(value));

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => null;
    }
}
