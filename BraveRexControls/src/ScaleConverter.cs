/*
 * A multi-value converter that multiplies its first binding value by its second; it suits one-way
 * bindings only, since converting back throws.
 */
namespace BraveRex.Controls
{
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Data;

    // --------------------------------------------------

    public class ScaleConverter : IMultiValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Double value, scale;

            if (values.Length < 2) throw new ArgumentException();
            // Both values must be boxed Double, so an int such as 2 is rejected, and any values
            // past the second are ignored. For example, 120.0 and 1.5 yield 180.0.
            if (!(values[0] is Double)) throw new ArgumentException();
            if (!(values[1] is Double)) throw new ArgumentException();
            value = System.Convert.ToDouble(values[0]);
            scale = System.Convert.ToDouble(values[1]);
            return value * scale;
        }

        // --------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
