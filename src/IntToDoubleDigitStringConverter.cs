/*
 * Formats an integer binding value with at least two digits, so 7 shows as "07", and parses edited
 * text back to an int.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace GameTimerMango
{
    public class IntToDoubleDigitStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            int val = (int)value;
            return string.Format("{0:00}", val);
        }
        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            string numString = value as string;
            int result;
            if (int.TryParse(numString, out result))
            {
                return result;
            }

            // Null or unparsable text returns UnsetValue, so the binding leaves the source value
            // unchanged.
            return DependencyProperty.UnsetValue;
        }
    }
}
