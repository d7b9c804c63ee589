/*
 * Shows the first bound value of a multi-binding as a number rounded to one decimal place. On
 * edit, it parses the text back into that number for both bound sources. Non-double input shows
 * the All_180 resource text instead.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace EC3.Converters
{
	public class AngleMultiConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values != null && values.Length >= 1)
			{
				if (!(values[0] is double))
				{
					return Properties.Resources.All_180;
				}
				double num = (double)values[0];
				// Math.Round defaults to round-half-to-even, so 12.25 becomes 12.2 rather than
				// 12.3.
				num = Math.Round(num, 1);
				return num.ToString();
			}
			return Properties.Resources.All_180;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Two slots are filled, one per source, matching a two-source binding.
			object[] array = new object[2];
			try
			{
				double num = double.Parse(value.ToString());
				array[0] = num;
				array[1] = num;
				return array;
			}
			catch
			{
				// Unparsable or null text makes both sources receive a boxed int 180, not a
				// double.
				array[0] = 180;
				array[1] = 180;
				return array;
			}
		}
	}
}
