/*
 * Turns the base comparison into a brush: TrueColor when the base returns true, FalseColor when it
 * returns false, and white for any target type other than Brush.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace EC3.Converters
{
    public class CheckValueWarningBackgroundConverter : CheckValueWarningConverter
    {
        public SolidColorBrush TrueColor { get; set; }
        public SolidColorBrush FalseColor { get; set; }

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType == typeof(Brush))
            {
                // Passing typeof(bool) lets the base reach its double comparison rather than its
                // fallback for non-bool target types.
                bool istrue = (bool)base.Convert(values, typeof(bool), parameter, culture);
                if (istrue)
                {
                    return TrueColor;
                }
                else
                {
                    return FalseColor;
                }
            }
            return Brushes.White;
        }
    }
}
