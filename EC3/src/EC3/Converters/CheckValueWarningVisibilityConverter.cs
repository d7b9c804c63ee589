/*
 * Maps the base comparison to a Visibility: TrueVisibility when the warning condition holds and
 * FalseVisibility otherwise, so a warning element can be shown or hidden through these two
 * properties.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace EC3.Converters
{
    public class CheckValueWarningVisibilityConverter : CheckValueWarningConverter
    {
        public Visibility TrueVisibility { get; set; }
        public Visibility FalseVisibility { get; set; }

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
            {
                return  Brushes.White;

            }
            else
            {
                // Passing typeof(bool) lets the base reach its double comparison. Its other paths
                // return true, so inputs that can't be compared yield TrueVisibility.
                bool istrue = (bool)base.Convert(values, typeof(bool), parameter, culture);
                if (istrue)
                {
                    return TrueVisibility;
                }
                else
                {
                    return FalseVisibility;
                }
            }
        }
    }
}
