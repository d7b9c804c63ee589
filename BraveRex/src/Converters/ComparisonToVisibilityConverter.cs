/*
 * Compares one or two numbers from a WPF multi-binding with the operator in Comparison and returns
 * the matching Visibility. Each value may be a DataCell, whose Value is used, or a double. A
 * second value that is missing or of another type counts as 0. Absolute values are taken first
 * when asked for. A wrong target type, an unusable first value or an unknown operator gives
 * NullVisibility.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using BraveRex.Data;
using BraveRex.Properties;

namespace BraveRex.Converters
{
	public class ComparisonToVisibilityConverter : IMultiValueConverter
	{
		public string Comparison { get; set; }

		public Visibility TrueVisibility { get; set; }
		public Visibility FalseVisibility { get; set; }
		public Visibility NullVisibility { get; set; }

		public bool FirstAsAbs { get; set; }
		public bool SecondAsAbs { get; set; }

		#region IMultiValueConverter Members
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof(Visibility))
				return NullVisibility;

			if (values == null || values.Length == 0)
				return NullVisibility;

			double value1, value2;
			if (values[0] is DataCell)
				value1 = ((DataCell)values[0]).Value;
			else if (values[0] is double)
				value1 = (double)values[0];
			else
				return NullVisibility;
			if (FirstAsAbs)
				value1 = Math.Abs(value1);

			// Example: values {-5} with FirstAsAbs and ">" compares 5 > 0 and gives
			// TrueVisibility.
			value2 = 0d;
			if (values.Length > 1)
			{
				if (values[1] is DataCell)
					value2 = ((DataCell)values[1]).Value;
				else if (values[1] is double)
					value2 = (double)values[1];
			}
			if (SecondAsAbs)
				value2 = Math.Abs(value2);

			string comparison = Comparison;
			// Comparison must match one case exactly; null or any other string falls through to
			// NullVisibility.
			if (comparison != null)
			{
				switch (comparison)
				{
					// A NaN on either side makes every case false except "!=".
					case "==": // Equals.
						return (value1 == value2) ? TrueVisibility : FalseVisibility;

					case "!=": // Not Equals.
						return (value1 != value2) ? TrueVisibility : FalseVisibility;

					case ">=": // Greater Than Equals.
						return (value1 >= value2) ? TrueVisibility : FalseVisibility;

					case "<=": // Less Than Equals.
						return (value1 <= value2) ? TrueVisibility : FalseVisibility;

					case ">": // Greater Than.
						return (value1 > value2) ? TrueVisibility : FalseVisibility;

					case "<": // Less Than.
						return (value1 < value2) ? TrueVisibility : FalseVisibility;
				}
			}

			return NullVisibility;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Only one-way bindings work; a two-way binding throws here.
			throw new NotSupportedException(Resources.NotSupported);
		}
		#endregion

		/// <summary>
		/// By default the element shows only when both values are equal, collapses otherwise and is
		/// hidden on unusable input.
		/// </summary>
		public ComparisonToVisibilityConverter()
		{
			Comparison = "==";

			TrueVisibility = Visibility.Visible;
			FalseVisibility = Visibility.Collapsed;
			NullVisibility = Visibility.Hidden;

			FirstAsAbs = false;
			SecondAsAbs = false;
		}
	}
}
