/*
 * Maps a bool binding value to an icon color: white when true, gray when false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace RalvaRio.Util.Converters
{
    public class NavBarIconColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast requires a bool; null or any other type throws here.
            if (!(bool)value)
            {
                return Color.Gray;
            }
            return Color.White;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) { throw new NotImplementedException(); }
    }
}
