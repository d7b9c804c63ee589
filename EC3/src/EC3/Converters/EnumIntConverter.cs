/*
 * Passes enum values to bindings as their int and rebuilds the target enum type on the way back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace EC3.Converters
{
	public class EnumIntConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (int)value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value must be a boxed int, or the unbox throws.
			return Enum.ToObject(targetType, (int)value);
		}
	}
}
