using System;
using System.Windows;
using System.Windows.Data;


namespace EC3.Converters
{

/// Converts enum value to boolean, taking in account ConverterParameter.
///
    public class EnumBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Enum and boolean converter.
        /// </summary>
        /// <param name="value">Enum value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Converter value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter names the enum member this button stands for, e.g. a RadioButton bound
            // with ConverterParameter set to that name.
            string parameterString = parameter as string;
            if (parameterString == null)
                return DependencyProperty.UnsetValue;

            // Values outside the enum's defined members return UnsetValue rather than false. A
            // null value throws here.
            if (Enum.IsDefined(value.GetType(), value) == false)
                return DependencyProperty.UnsetValue;

            // Enum.Parse throws if the parameter does not name a member of the value's enum type.

            return Enum.Parse(value.GetType(), parameterString).Equals(value);
        }

        /// <summary>
        /// Reverses the convert action.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Reveresd convert value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string parameterString = parameter as string;
            if (parameterString == null)
                return DependencyProperty.UnsetValue;

            // Only the checked state is meaningful: the button that a check in its group clears
            // sends false back too, and leaves the source as it is.
            if (!true.Equals(value))
                return Binding.DoNothing;

            return Enum.Parse(targetType, parameterString);
        }
    }
    
}
