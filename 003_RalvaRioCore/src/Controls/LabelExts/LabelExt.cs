using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace RalvaRio.Core.Controls.LabelExts
{
    /// <summary>
    /// A Label whose properties are bound by the LabelExtBinding items of its Bindings list: each
    /// binds the Label property it names (PropertyName) to its Path, through its transforms. A later
    /// item for the same property replaces an earlier one. An item whose transforms end in a
    /// colour (BoolToColor) binds the property to the plain value and TextColor through them.
    /// </summary>
    public class LabelExt : Label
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
            foreach (var binding in Bindings)
            {
                var property = binding.FindProperty(GetType());
                if (property == null)
                    continue;
                // A chain that ends in a colour colours the label; the property shows the plain value.
                if (binding.GivesColor && property != TextColorProperty)
                {
                    SetBinding(property, new Binding(binding.Path, binding.Mode));
                    SetBinding(TextColorProperty, binding.CreateBinding());
                }
                else
                    SetBinding(property, binding.CreateBinding());
            }
        }
    }
}
