/*
 * Maps a bool to index 0 or 1 and maps an index back to a bool.
 */
using System;
using System.Windows.Data;

namespace BraveRex.Converters {
    public class BoolToIndexConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The cast throws on null or on a value that isn't a bool.
            return (bool)value ? 1 : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Any index other than 1, including -1, gives false.
            return ((int)value == 1) ? true : false;
        }
    }
}
