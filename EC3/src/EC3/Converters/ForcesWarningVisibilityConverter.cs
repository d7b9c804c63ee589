/*
 * Maps the inherited force balance check onto one of two configurable Visibility values.
 * TrueVisibility is used when the forces balance or cannot be tested, FalseVisibility otherwise,
 * so a warning element can be shown or hidden.
 */
#pragma warning disable 1591

namespace EC3.Converters
{
    using System;
    using System.Windows.Media;
    using System.Windows;
    using System.Globalization;

    public class ForcesWarningVisibilityConverter : ForcesWarningConverter
    {
        /// <summary>
        /// Both fields default to Visibility.Visible, the enum's zero value, until set.
        /// </summary>
        private Visibility _TrueVisibility;
        private Visibility _FalseVisibility;

        public Visibility TrueVisibility
        {
            get
            {
                return _TrueVisibility;
            }
            set
            {
                _TrueVisibility = value;
            }
        }

        public Visibility FalseVisibility
        {
            get
            {
                return _FalseVisibility;
            }
            set
            {
                _FalseVisibility = value;
            }
        }

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            //For visibility
            if (targetType == (typeof(Visibility)))
            {
                // Requesting bool makes the base run its balance test instead of returning early.
                bool trueFalse = (bool)base.Convert(values, typeof(bool), parameter, culture);

                Visibility returnValue;
                if (trueFalse)
                    returnValue = _TrueVisibility;
                else
                    returnValue = _FalseVisibility;
                return returnValue;
            }
            // Any target other than Visibility gets Brushes.White, as in the background converter.
            return Brushes.White;
        }

    }
}
#pragma warning restore 1591
