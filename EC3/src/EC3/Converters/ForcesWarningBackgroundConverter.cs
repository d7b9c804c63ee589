/*
 * Picks one of two configurable brushes from the balance check in ForcesWarningConverter. The base
 * Convert is asked for a bool, and TrueColor is returned when the forces balance or cannot be
 * tested; FalseColor is returned otherwise.
 */
#pragma warning disable 1591

namespace EC3.Converters
{
    using System;
    using System.Windows.Media;
    using System.Globalization;
    using System.Windows;

    public class ForcesWarningBackgroundConverter : ForcesWarningConverter
    {
        /// <summary>
        /// Returned as-is by Convert, so an unset brush gives a null result.
        /// </summary>
        private SolidColorBrush _TrueColor;
        private SolidColorBrush _FalseColor;

        public SolidColorBrush TrueColor
        {
            get
            {
                return _TrueColor;
            }
            set
            {
                _TrueColor = value;
            }
        }

        public SolidColorBrush FalseColor
        {
            get
            {
                return _FalseColor;
            }
            set
            {
                _FalseColor = value;
            }
        }


        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // IsAssignableFrom also lets targets typed as Brush or object qualify, not only
            // SolidColorBrush.
            if (targetType.IsAssignableFrom(typeof(SolidColorBrush)))
            {
                // Passing typeof(bool) makes the base skip its early return for non-bool targets.
                bool trueFalse = (bool)base.Convert(values, typeof(bool), parameter, culture);
                if (trueFalse)
                { return _TrueColor; }
                else
                { return _FalseColor; }
            }


            // Targets that cannot take a SolidColorBrush always get white.
            return Brushes.White;
        }

    }
}
#pragma warning restore 1591
