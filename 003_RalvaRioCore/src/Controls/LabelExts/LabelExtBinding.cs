using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace RalvaRio.Core.Controls.LabelExts
{
    /// <summary>
    /// Binds the LabelExt property named PropertyName to Path. The value goes through the
    /// Transforms in order; with none, the transform that TransformerKey names tests it, and the
    /// binding gives the value only while the test holds (StringToBool: while it has text).
    /// IsCacheable keeps the last value shown while Path gives nothing; IsCacheClearable lets a
    /// new binding context clear that kept value.
    /// </summary>
    [ContentProperty(nameof(Transforms))]
    public class LabelExtBinding : BindableObject, IValueConverter
    {
        object cachedValue;

        public string PropertyName { get; set; }

        public string Path { get; set; }

        public string TransformerKey { get; set; }

        public BindingMode Mode { get; set; } = BindingMode.Default;

        public bool IsCacheable { get; set; }

        public bool IsCacheClearable { get; set; } = true;

        public ObservableCollection<LabelExtTransform> Transforms { get; } = new ObservableCollection<LabelExtTransform>();

        public BindableProperty FindProperty(Type targetType)
        {
            return targetType.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(f => f.Name == PropertyName + "Property" && f.FieldType == typeof(BindableProperty))
                .Select(f => (BindableProperty)f.GetValue(null))
                .FirstOrDefault();
        }

        public Binding CreateBinding() => new Binding(Path, Mode, this);

        public bool GivesColor => Transforms.Count > 0 && Transforms.Last().TransformerKey == "BoolToColor";

        public void ClearCache()
        {
            if (IsCacheClearable)
                cachedValue = null;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (var step in Transforms)
                value = step.Transform(value);
            if (Transforms.Count == 0 && !string.IsNullOrEmpty(TransformerKey)
                && !true.Equals(new LabelExtTransform { TransformerKey = TransformerKey }.Transform(value)))
                value = null;

            if (IsCacheable)
            {
                if (value == null)
                    return cachedValue;
                cachedValue = value;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
