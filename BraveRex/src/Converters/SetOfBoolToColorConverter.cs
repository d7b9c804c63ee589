using BraveRex.Properties;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Windows.Media;

namespace BraveRex.Converters
{
    /// <summary>
    /// This converter converts set of <see cref="Boolean"/> 
    /// and <see cref="Double"/> instances into <see cref="System.Windows.Media.Brush"/> instance.
    /// </summary>
    public partial class SetOfBoolToColorConverter : IMultiValueConverter {
        /// <summary>
        /// Both colors share the red channel and differ only in alpha, so the normal brush is fully
        /// transparent and the error brush is half-opaque red.
        /// </summary>
        private static Color NormalColor = new Color() { R = 0xFF, A = 0 };
        private static Color ErrorColor = new Color() { R = 0xFF, A = 127 };
        /// <summary>
        /// Converts set of <see cref="Boolean"/> 
        /// and <see cref="Double"/> instances into <see cref="System.Windows.Media.Brush"/> instance.</summary>
        /// <param name = "values">The values to be converted </param>
        /// <param name = "targetType">The type to convert to. This should be the <see cref="System.Windows.Media.Brush"/> type.</param>
        /// <param name = "parameter">Extra data for the conversion. Not used.</param>
        /// <param name = "culture">The desired <see cref="System.Globalization.CultureInfo"/>.</param>
        /// <returns>
        /// A <see cref="System.Windows.Media.Brush"/> representation of the specified values instance.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if ( targetType != typeof(Brush) ) {
                return null;
            }
            // Too few inputs give the normal color, but a length from 2 through 6 still reaches
            // the index checks below and throws.
            if ( values == null || values.Length < 2 ) {
                return new SolidColorBrush(NormalColor);
            }
            // Expected layout: five Boolean error flags, the value, a lower bound and an optional
            // upper bound in slot 7; any type mismatch falls back to the normal color.
            if ( !(values[0] is Boolean) || !(values[1] is Boolean)
                || !(values[2] is Boolean) || !(values[3] is Boolean)
                || !(values[4] is Boolean)
                || !(values[5] is Double) || !(values[6] is Double)
                || (values.Length > 7 && !(values[7] is Double)) ) {
                return new SolidColorBrush(NormalColor);
            }
            // Any single set flag marks the field as an error before the range is looked at.
            for ( Int32 r = 0; r <= 4; r++ ) {
                if ( (Boolean)values[r] ) {
                    return new SolidColorBrush(ErrorColor);
                }
            }
            // Without an upper bound, the range is open upward.
            Double max = values.Length > 7 ? (Double)values[7] : Double.PositiveInfinity;
            // Negated comparisons make a NaN value or bound count as in range; for example value 5
            // with bounds 3 and 4 fails because 5 is above 4.
            Boolean test = !((Double)values[5] < (Double)values[6]) && !((Double)values[5] > max);
            if ( test ) {
                return new SolidColorBrush(NormalColor);
            }
            return new SolidColorBrush(ErrorColor);
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <exception cref="System.NotSupportedException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            // Used only for display, so converting back is rejected.
            throw new NotSupportedException(Resources.NotSupported);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetOfBoolToColorConverter() {
            InitializeInstance(this);
        }
    }
}
