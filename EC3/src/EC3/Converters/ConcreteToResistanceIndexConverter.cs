/*
 * Turns a bound Material back into its resistance as text, scaled by Units.ValueToMega. The
 * forward direction always yields null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using BraveRex.Converters;
using BraveRex.Data;

namespace EC3.Converters
{
	public class ConcreteToResistanceIndexConverter : IValueConverter
	{
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			object result;
			try
			{
				Material material = value as Material;
				if (material != null)
				{
					// Resistance is cast to double before scaling. A non-Material value gives an
					// empty string, and so does any exception.
					result = Units.ValueToMega((double)material.Resistance).ToString();
				}
				else
				{
					result = "";
				}
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
