/*
 * WPF value converter that shows any non-null value as its ToString text when the target is a
 * string, and an empty string otherwise. Edits go back unchanged.
 */
namespace EC3.Data
{
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Data;

    public class DataStringToBinding : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Testing null first keeps ToString from being called on a null value.
            if (value == null)
            {
                return string.Empty;
            }
            if (targetType != typeof(string))
            {
                return string.Empty;
            }
            return value.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // No parsing or type change happens here, so the source property receives exactly what
            // the target supplied.
            return value;
        }
    }
}
