using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace RalvaRio.Core.Controls.LabelExts
{
    /// <summary>
    /// A Label whose properties are bound by the LabelExtBinding items of its Bindings list: each
    /// binds the Label property it names (PropertyName) to its Path, through its transforms. A later
    /// item for the same property replaces an earlier one.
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
                if (property != null)
                    SetBinding(property, binding.CreateBinding());
            }
        }
    }
}
