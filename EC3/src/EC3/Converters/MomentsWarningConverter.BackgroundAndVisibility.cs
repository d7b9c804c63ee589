/*
 * Maps the bool result of MomentsWarningConverter onto either a pair of brushes or a pair of
 * Visibility values, each pair set as properties. Each subclass checks the requested target type
 * first. It then calls the base Convert with typeof(bool) and casts the result to bool, so the
 * base must return a boxed bool for that call.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace EC3.Converters
{
    public class MomentsWarningBackgroundConverter : MomentsWarningConverter
    {
        private SolidColorBrush _trueColor;
        public SolidColorBrush TrueColor
        {
            get { return _trueColor; }
            set { _trueColor = value; }
        }

        private SolidColorBrush _falseColor;
        public SolidColorBrush FalseColor
        {
            get { return _falseColor; }
            set { _falseColor = value; }
        }

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A target type other than Brush returns a white brush and never consults the base.
            if (targetType != typeof(Brush))
            {
                return Brushes.White;
            }

            bool visible = (bool)base.Convert(values, typeof(bool), parameter, culture);
            if (visible)
            {
                // An unset TrueColor or FalseColor is returned as null.
                return TrueColor;
            }
            return FalseColor;
        }
    }

    public class MomentsWarningVisibilityConverter : MomentsWarningConverter
    {
        private Visibility _trueVisibility;
        public Visibility TrueVisibility
        {
            get { return _trueVisibility; }
            set { _trueVisibility = value; }
        }

        private Visibility _falseVisibility;
        public Visibility FalseVisibility
        {
            get { return _falseVisibility; }
            set { _falseVisibility = value; }
        }

        /// <summary>
        /// TrueVisibility and FalseVisibility both default to Visible, so both outcomes look alike
        /// until they are set.
        /// </summary>
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
            {
                return Brushes.White;
            }

            // The typeof(bool) argument is required because the caller's target type here is
            // Visibility, not bool.
            bool visible = (bool)base.Convert(values, typeof(bool), parameter, culture);
            if (visible)
            {
                return TrueVisibility;
            }
            return FalseVisibility;
        }
    }
}
