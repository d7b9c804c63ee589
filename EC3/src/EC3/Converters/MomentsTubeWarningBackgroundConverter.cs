/*
 * Picks one of two configurable brushes from the base moment-balance check, so a control's
 * background shows whether the moments at a tube truss node balance.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace EC3.Converters
{
    /// <summary>
    /// This class inherits <see cref="MomentsTubeWarningConverter"/>. It changes the colour of the background control
    /// </summary>
    public class MomentsTubeWarningBackgroundConverter : MomentsTubeWarningConverter
    {
        public SolidColorBrush TrueColor { get; set; }
        public SolidColorBrush FalseColor { get; set; }

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any target type other than exactly Brush gets white, whatever the check would say.
            if (targetType != typeof(Brush))
                return Brushes.White;

            // The base returns true on missing or mistyped input, so an incomplete binding shows
            // TrueColor.
            bool isValid = (bool)base.Convert(values, typeof(Boolean), parameter, culture);

            if (isValid)
                return TrueColor;

            return FalseColor;
        }
    }
}
