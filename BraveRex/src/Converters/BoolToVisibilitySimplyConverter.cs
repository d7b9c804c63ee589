/*
 * One-way converter that shows an element for true and collapses it for false or null.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace BraveRex.Converters {
    public partial class BoolToVisibilitySimplyConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Collapsed takes the element out of layout, and null counts as false, but a value
            // that isn't a bool makes the cast throw.
            if (value == null || (bool)value == false)
                return Visibility.Collapsed;
            else
                return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Throwing here means the binding can only be one-way.
            throw new NotSupportedException(Properties.Resources.NotSupported);
        }
    }
}
