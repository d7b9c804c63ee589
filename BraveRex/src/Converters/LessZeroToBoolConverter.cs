using System;
using System.Windows.Data;
using BraveRex.Properties;


namespace BraveRex.Converters {
	public class LessZeroToBoolConverter : IValueConverter {
		// Public operations
		/// <summary> Convert
		///           Converted by converter from a number to true when it is less than zero
		/// </summary>
		public Object Convert(Object value, Type targetType, Object parameter,
		                      System.Globalization.CultureInfo culture) {
			Object result = false;
			// Validate the value type
			bool isDouble = value is Double;

			// If it's a double
			if (isDouble) {
				// Zero and NaN give false.
				result = (Double) value < 0;
			} else {
				// Only a boxed Double is tested: an int, float or decimal gives null, not false.
				result = null;
			}

			return result;
		}

		public Object ConvertBack(Object value, Type targetType, Object parameter,
		                          System.Globalization.CultureInfo culture) {
			throw new NotSupportedException(Resources.NotSupported);
		}
	}
}
