/*
 * Passes a bool through to a bool or bool? target, negating it when Reverse is set, and returns
 * null for any other target type; ConvertBack reuses Convert, so a Reverse negation is undone on
 * the way back.
 */
#pragma warning disable

using System;
using System.Globalization;
using System.Windows.Data;

namespace BraveRex.Converters
{
    public class BoolToNullableBoolConverter : IValueConverter
    {
		public BoolToNullableBoolConverter()
		{
			this.NullValue = false;
			this.Reverse = false;
		}

		public bool NullValue { get; set; }

		public bool Reverse { get; set; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			object ret = null;

			var targBool =
				targetType == typeof(bool) ||
				targetType == typeof(bool?);

			var valueBool =
				value != null &&
				(
					value.GetType() == typeof(bool) ||
					value.GetType() == typeof(bool?)
				);

			if (targBool)
			{
				Nullable<bool> val = null;

				if (valueBool)
				{
					if (value.GetType() == typeof(Nullable<bool>))
					{
						val = (Nullable<bool>)value;

						// An empty nullable yields NullValue, which Reverse does not flip.
						ret = val.HasValue ?
							(this.Reverse == false ? val.Value : !val.Value) :
							this.NullValue;
					}
					else
					{
						ret = (bool)value;

						if (this.Reverse == true)
						{
							ret = !(bool)value;
						}

						// For example, with Reverse set to true and a value of true, ret becomes
						// false and is then wrapped as a bool? false.
						ret = new Nullable<bool>((bool)ret);
					}
				}
				else
				{
					// A null or non-bool value returns null rather than NullValue.
					ret = val;
				}
			}

			return ret;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return this.Convert(
				value,
				targetType,
				parameter,
				culture);
		}
	}
}
