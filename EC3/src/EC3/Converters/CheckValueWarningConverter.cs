/*
 * Multi-value converter that flags a warning by comparing two bound values. It returns true when
 * the first exceeds the second, and also returns true whenever the inputs can't be compared.
 * Subclasses call it with a bool target and map the result to a brush or a visibility.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace EC3.Converters
{
    public class CheckValueWarningConverter : IMultiValueConverter
    {
        public virtual object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values != null && values.Length >= 2)
            {
                Type[] types = new Type[2];
                if (values[0] != null)
                {
                    types[0] = values[0].GetType();
                }
                if (values[1] != null)
                {
                    types[1] = values[1].GetType();
                }
                if (targetType != typeof(bool))
                {
                    return true;
                }
                else if (types[0] != typeof(double) || types[1] != typeof(double))
                {
                    return true;
                }
                else
                {
                    double val = (double)values[0];
                    double max = (double)values[1];
                    // For example, 5.0 and 3.0 give true, while 3.0 and 3.0 give false.
                    return val > max;
                }
            }
            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
