/*
 * Maps a bool to one of two configurable brushes for WPF bindings and falls back to DefaultColor
 * for anything else; the conversion is one-way, so ConvertBack throws.
 */
#pragma warning disable

using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace BraveRex.Converters
{
    public class BoolToColorConverter : IValueConverter
    {
        public SolidColorBrush TrueColor { get; set; } = Brushes.Black;

        public SolidColorBrush FalseColor { get; set; } = Brushes.Red;

		public SolidColorBrush DefaultColor { get; set; } = Brushes.Black;

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			object ret = this.DefaultColor;

			// Only an exact Brush target qualifies, so a binding whose target type is
			// SolidColorBrush gets DefaultColor.
			var targBrush =
				targetType == typeof(Brush);

			if (targBrush)
			{
				ret = DefaultColor;

				if (value is bool)
				{
					// For example, false gives FalseColor, which is red by default.
					ret = ((bool)value) == false ? FalseColor : TrueColor;
				}
			}
			else
			{
				ret = DefaultColor;
			}

			return ret;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException(Properties.Resources.NotSupported);
		}
	}
}
