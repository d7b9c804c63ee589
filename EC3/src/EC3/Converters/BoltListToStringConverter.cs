using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Data;
using BraveRex.Converters;
using EC3.Properties;


namespace EC3.Converters
{
    /// <summary>
    /// Converter used to show and set bolt spacing in manual input mode.
    /// </summary>
    public class BoltListToStringConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets the string kind of converter data for this instance.
        /// </summary>
        public string DataConverter { get; set; }
        /// <summary>
        /// Gets or sets the string back converter for this instance.
        /// </summary>
        public string BackConverter { get; set; }

        #region IValueConverter Members

        /// <summary>
        /// Converts the specified value with given converter.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The result keeps a trailing separator after the last number; ConvertBack drops the
            // empty entry this makes.
            string convertedResult = string.Empty;
            double number;
            List<double> numbers;
            if (value == null)
                return string.Empty;
            // A value that is not a List<double> gives null here, and the loop below then throws.
            numbers = value as List<double>;
            for (int i = 0; i < numbers.Count; i++)
            {
                // Each spacing is converted with DataConverter for display and rounded to one
                // decimal, e.g. 62.349 shows as 62.3, so a round trip can lose precision.
                number = Math.Round(Units.Convert(DataConverter, numbers[i]),1);
                convertedResult += number.ToString() + Resources.All_space;
            }
            return convertedResult;
        }

        /// <summary>
        /// Converts back a string that contains spacings into a list with those spacings.
        /// </summary>
        /// <param name="value">String with spacings.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The list of spacings.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string numbers = value as string;
            List<double> values;
            if (numbers == null)
                return new List<double>();
            // The same resource separator as Convert is used, so text produced there splits back
            // cleanly.
            string[] SplitCharacters = new string[1];
            SplitCharacters[0] = Resources.All_space;
            // RemoveEmptyEntries drops the trailing separator and doubled separators between
            // numbers.
            var value_numbers = numbers.Split(SplitCharacters, StringSplitOptions.RemoveEmptyEntries);
            values = new List<double>();
            for (int i = 0; i < value_numbers.Length; i++)
            {
                try
                {
                    // Parsing uses the current thread culture, not the culture argument, so the
                    // decimal mark follows the user's system.
                    values.Add(Units.Convert(BackConverter, double.Parse(value_numbers[i])));
                }
                catch { }
            }
            return values;
        }

        #endregion
    }
}
