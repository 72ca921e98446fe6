/*
 * Picks one of two colors for a boolean binding value, with both colors given in the converter
 * parameter as "trueColor,falseColor". Convert splits the parameter and resolves each half through
 * GetColor. Each half is either a hex string or a "StaticResource."-prefixed resource key. A null
 * value, a blank parameter or a part count other than two returns Color.Transparent. Any exception
 * is logged and also ends in Color.Transparent.
 */
using System;
using System.Globalization;
using System.Linq;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace RalvaRio.Core.Converters
{
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null || parameter == null || string.IsNullOrEmpty(parameter.ToString()))
                {
                    return Color.Transparent;
                }

                // Accepts a bool or text such as "True" or "false". Text like "yes" throws
                // FormatException, which the catch below logs before returning Transparent.
                bool status = System.Convert.ToBoolean(value);

                // No trimming is done, so spaces around the comma stay in the color text. For
                // example, "#00FF00,#FF0000" yields green for true and red for false.
                var colors = parameter.ToString().Split(',').ToList();

                // "a,b,c" splits into three parts and "a" into one, so both fall back to
                // Transparent.
                if (colors.Count != 2)
                {
                    return Color.Transparent;
                }

                Color trueColor = GetColor(colors[0]);
                Color falseColor = GetColor(colors[1]);

                return status ? trueColor : falseColor;
            }
            catch (Exception ex)
            {
                Util.Helpers.ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, Util.Helpers.ServiceHelper.LoggingService.CallerFullName(this.GetType(), "Convert"), string.Format(ExceptionMessages.GenericExceptionFormat, "convert the boolean value to a color")));
            }
            return Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private Color GetColor(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
            {
                return Color.Transparent;
            }

            Color color = Color.Transparent;

            // A text starting with "StaticResource." (in any case) is treated as an application
            // resource key, looked up with the prefix removed. Any other text is parsed as a hex
            // color.
            if (stringValue.StartsWith("StaticResource.", StringComparison.OrdinalIgnoreCase))
            {
                color = UtilsHelper.ResourceUtility.Get<Color>(stringValue.Replace("StaticResource.", string.Empty));
            }
            else
            {
                color = Color.FromHex(stringValue);
            }

            return color;
        }
    }
}
