/*
 * WPF value converter for numbers shown as text, rounded to one decimal place for display. Convert
 * rounds, then formats with Culture.DoubleObjectToString and the binding culture's number format.
 * ConvertBack parses with Culture.StringObjectToDouble at full precision and coerces the result to
 * double or int.
 */
namespace EC3.Data
{
    using BraveRex;
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Data;

    public class ImportDataDoubleToBinding : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(string))
            {
                return string.Empty;
            }
            if (value == null)
            {
                return string.Empty;
            }
            // The unboxing cast requires a boxed double, so a boxed int or float throws
            // InvalidCastException. Math.Round uses round-half-to-even by default, so 2.25 shows
            // as 2.2.
            return Culture.DoubleObjectToString(Math.Round((double) value, 1), culture.NumberFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Because the & is non-short-circuit, both tests run. Only a target that is neither
            // double nor int takes this branch and gets 0.0.
            if ((targetType != typeof(double)) & (targetType != typeof(int)))
            {
                return 0.0;
            }
            // Rounding applies to display only: parsed input is not rounded before ChangeType
            // converts it to the target type.
            return System.Convert.ChangeType(Culture.StringObjectToDouble(value, culture.NumberFormat), targetType, culture);
        }
    }
}
