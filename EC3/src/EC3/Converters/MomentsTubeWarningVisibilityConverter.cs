/*
 * Picks one of two configurable Visibility values from the base moment-balance check, so a warning
 * control is shown or hidden by whether the node's moments balance.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace EC3.Converters
{
    /// <summary>
    /// This class inherits <see cref="MomentsTubeWarningConverter"/>. It changes the visibility of the control
    /// </summary>
    public class MomentsTubeWarningVisibilityConverter : MomentsTubeWarningConverter
    {
        /// <summary>
        /// Both properties start as Visible, the default Visibility value, unless they are set.
        /// </summary>
        public Visibility TrueVisibility { get; set; }
        public Visibility FalseVisibility { get; set; }

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
                return Brushes.White;

            // The base returns true on missing or mistyped input, so TrueVisibility applies until
            // all six values are bound.
            bool isValid = (bool)base.Convert(values, typeof(Boolean), parameter, culture);

            if (isValid)
            {
                return TrueVisibility;
            }

            return FalseVisibility;
        }
    }
}
