/*
 * Chooses a brush for a WPF multi-binding: red when a value falls outside a range, black
 * otherwise. The inputs are the value, a lower bound and an optional upper bound. A non-brush
 * target, fewer than two inputs or any non-double input gives black.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace BraveRex.Converters {
    public class InRangeToColorConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            double max;
            object returnValue;
            bool isOutOfRange;

            if (!targetType.IsAssignableFrom(typeof(SolidColorBrush))) { return Brushes.Black; }

            if ((values == null) || (values.Length < 2)) { return Brushes.Black; }

            if (!(values[0] is double) || !(values[1] is double) || ((values.Length > 2) && !(values[2] is double))) {
                return Brushes.Black;
            }

            // With no third input there is no upper limit. For example, 5 with lower 3 is black,
            // but adding an upper bound of 4 makes it red.
            max = (values.Length > 2) ? (double)values[2] : double.PositiveInfinity;

            // Both bounds are inclusive, so a value equal to either bound stays black.
            if ((double)values[0] < (double)values[1]) {
                isOutOfRange = true;
            } else {
                isOutOfRange = (double)values[0] > max;
            }

            if (isOutOfRange) {
                returnValue = Brushes.Red;
            } else {
                returnValue = Brushes.Black;
            }
            return returnValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            // Only one-way binding is supported.
            throw new NotSupportedException(Properties.Resources.NotSupported);
        }
    }
}
