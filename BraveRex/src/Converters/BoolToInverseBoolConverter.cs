/*
 * Negates a bool for bindings whose target type is exactly bool; any other target type, or a null
 * or non-bool value, yields false.
 */
#pragma warning disable

using System;
using System.Globalization;
using System.Windows.Data;

namespace BraveRex.Converters
{
    public class BoolToInverseBoolConverter : IValueConverter
    {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			object ret = false;

			var targBool =
				targetType == typeof(bool);

			if (targBool)
			{
				var valueBool =
					value != null &&
					value.GetType() == typeof(bool);

				if (targBool && valueBool)
				{
					ret = !(bool)value;
				}
			}

			return ret;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Negation is its own inverse, so the reverse direction reuses Convert unchanged.
			return this.Convert(
				value,
				targetType,
				parameter,
				culture);
		}
	}
}
