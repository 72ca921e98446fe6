using System;
using Xamarin.Forms;

namespace RalvaRio.Core.Controls.LabelExts
{
    /// <summary>
    /// One step of a LabelExtBinding's value chain, named by its TransformerKey:
    /// StringToBool gives whether the text equals TransformerParameter (ignoring case), or, with
    /// no parameter, whether it has text; BoolToColor gives the colour named by
    /// TransformerParameter when the value is true (false with IsNegated). A step that does not
    /// apply passes the value on unchanged.
    /// </summary>
    public class LabelExtTransform : BindableObject
    {
        public string TransformerKey { get; set; }

        public string TransformerParameter { get; set; }

        public bool IsNegated { get; set; }

        public object Transform(object value)
        {
            switch (TransformerKey)
            {
                case "StringToBool":
                    if (value is bool)
                        return value;
                    var text = value?.ToString();
                    bool result = string.IsNullOrEmpty(TransformerParameter)
                        ? !string.IsNullOrWhiteSpace(text)
                        : string.Equals(text, TransformerParameter, StringComparison.OrdinalIgnoreCase);
                    return result != IsNegated;
                case "BoolToColor":
                    if (value is bool flag && flag != IsNegated)
                        return (Color)new ColorTypeConverter().ConvertFromInvariantString(TransformerParameter);
                    return value;
                default:
                    return value;
            }
        }
    }
}
