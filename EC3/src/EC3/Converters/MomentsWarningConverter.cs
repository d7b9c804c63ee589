/*
 * Checks that three bound moment values balance, with the third equal to the sum of the first two,
 * for use in a WPF MultiBinding. Like ForcesWarningConverter, it returns true for non-bool
 * targets, missing values or non-double values, so only three real doubles can produce false.
 */
#pragma warning disable 1591

namespace EC3.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows;

    public class MomentsWarningConverter : IMultiValueConverter
    {

        public virtual object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(bool))
            {
                return true;
            }

            if (values != null && values.Length >= 3)
            {
                // The values are read by position, in the order m1, m2, m3.
                Type[] types = new Type[3];

                // The ?. operator lets a null entry through as a null type, which then fails the
                // Double test. Entries past the third are ignored.
                types[0] = values[0]?.GetType();
                types[1] = values[1]?.GetType();
                types[2] = values[2]?.GetType();

                //The balance is only tested when all sollicitation values are doubles
                if (types[0] != typeof(Double))
                {
                    return true;
                }
                if (types[1] != typeof(Double))
                {
                    return true;
                }
                if (types[2] != typeof(Double))
                {
                    return true;
                }

                double m1 = (double)values[0];
                double m2 = (double)values[1];
                double m3 = (double)values[2];

                return AreMomentsBalanced(m1, m2, m3);
            }

            // A null or short values array counts as balanced.
            return true;
        }

        public object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private bool AreMomentsBalanced(double m1, double m2, double m3)
        {
            double result;
            // With m1 = 3, m2 = 2 and m3 = 5.2, the result is -0.2 and the test fails; with m3 =
            // 5.05, the result is about -0.05 and the test passes.
            result = m1 + m2 - m3;

            return (Math.Abs(result) < 0.1);
        }
    }
}
#pragma warning restore 1591
