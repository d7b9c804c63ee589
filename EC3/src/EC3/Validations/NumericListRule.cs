/*
 * Checks a semicolon-separated list of numbers. Empty text passes. Otherwise each non-empty piece
 * goes through CheckSeparator and then Double.Parse, and any parse failure or NaN entry fails with
 * the IncorrectValue message.
 */
using EC3.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls;

namespace EC3.Validations
{
    public class NumericListRule : BaseRule
    {
        #region Methods

        /// <summary>
        /// Get the validation rule
        /// </summary>
        /// <param name="value">Value to validate</param>
        /// <param name="cultureInfo">Information of the culture</param>
        /// <returns>True if the rule is valid. False if not</returns>
        public override ValidationResult GetValidate(object value, CultureInfo cultureInfo)
        {
            List<double> numbers;

            this.ValidatesOnTargetUpdated = true;

            // An empty string is accepted before any parsing is done.
            if (value.ToString() == String.Empty)
                return new ValidationResult(true, null);

            try
            {
                numbers = new List<double>();

                // RemoveEmptyEntries drops blank pieces, so "1;;2;" gives two entries and ";"
                // gives an empty list that passes.
                string[] valueSplit = value.ToString().Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < valueSplit.Length; i++)
                {
                    numbers.Add(Double.Parse(CheckSeparator(valueSplit[i])));
                }
            }
            catch (Exception e)
            {
                // The parser's exception message follows IncorrectValue on a new line.
                return new ValidationResult(false, Resources.IncorrectValue + "\n" + e.Message);
            }

            // Double.Parse accepts the culture's NaN symbol without throwing, so this second pass
            // is what rejects it.
            for (int i = 0; i < numbers.Count; i++)
            {
                if (Double.IsNaN(numbers[i]))
                    return new ValidationResult(false, Resources.IncorrectValue);
            }

            return new ValidationResult(true, null);
        }

        #endregion
    }
}
