/*
 * WPF value converter between numbers and text. Convert formats a non-null value with
 * Culture.DoubleObjectToString, using the binding culture's number format. ConvertBack parses text
 * with Culture.StringObjectToDouble and coerces the result to the requested numeric type.
 */
namespace EC3.Data
{
    using BraveRex;
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Data;

    public class DataDoubleToBinding : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any target type other than string produces an empty string instead of an exception.
            if (targetType != typeof(string))
            {
                return string.Empty;
            }
            if (value == null)
            {
                return string.Empty;
            }
            return Culture.DoubleObjectToString(value, culture.NumberFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The non-short-circuit & still evaluates both tests. The branch runs only when the
            // target is neither double nor int, so a decimal target gets the double 0.0.
            if ((targetType != typeof(double)) & (targetType != typeof(int)))
            {
                return 0.0;
            }
            return System.Convert.ChangeType(Culture.StringObjectToDouble(value, culture.NumberFormat), targetType, culture);
        }
    }
}
