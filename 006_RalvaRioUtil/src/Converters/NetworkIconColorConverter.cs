/*
 * Maps a connection flag to an indicator color: green only for a boxed true, red otherwise.
 */
using RalvaRio.Util.Converters;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace  RalvaRio.Util.Converters
{
    public class NetworkIconColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {            
            // The pattern match makes null, non-bool values and false all fall through to red, so
            // this never throws on input.
            if (value is bool isConnected && isConnected)
            {
                return Color.Green;
            }
            return Color.Red;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) { throw new NotImplementedException(); }
    }
}
