using System;
using System.Windows.Data;
using BraveRex.Properties;

namespace BraveRex.Converters {
	public class EnumUserToIsEnabledConverter : IValueConverter {
		// Strings
		static readonly String M_ROLE_USER = "USER";

		// Variables
		bool m_DefaultValue = false;

		// Properties
		public bool DefaultValue {
			get { return m_DefaultValue; }
			set { m_DefaultValue = value; }
		}

		// Public operations
		/// <summary> Convert
		///           Converted by converter from a user role to true/false
		/// </summary>
		/// <param name="value"> If value is null, it'll not throw exception </param>
		public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) {
			Object result = false;
			// Validate the value type
			Enum value_e = null;
			// Any target type other than Boolean, a null value or a non-enum value gives false
			// whatever DefaultValue is.
			if (targetType == typeof(Boolean) && value != null) {
				value_e = value as Enum;
				// Create a enum-value
				if (value_e != null && !Enum.IsDefined(value_e.GetType(), value_e)) value_e = null;
			}

			// If it's a value
			if (value_e != null) {
				// == binds before ^, so a true DefaultValue enables only the USER role, and false
				// inverts it to every other role.
				result = value_e.ToString() == M_ROLE_USER ^ !m_DefaultValue;
			}

			return result;
		}

		public Object ConvertBack(Object value, Type targetType, Object parameter,
		                          System.Globalization.CultureInfo culture) {
			throw new NotSupportedException(Resources.NotSupported);
		}

	}
}
