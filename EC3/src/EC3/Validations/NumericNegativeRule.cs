using EC3.Properties;
using System;
using System.Globalization;
using System.Windows.Controls;

namespace EC3.Validations
{
    /// <summary>
    /// Rejects positive values, and zero too unless IncludeZero is set. Negative values, including
    /// negative infinity, pass.
    /// </summary>
    public class NumericNegativeRule : BaseRule
    {
        #region Properties
        /// <summary>
        /// Permit to include or not the zero value
        /// </summary>
        public bool IncludeZero { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Get the validation rule
        /// </summary>
        /// <param name="value">Value to validate</param>
        /// <param name="cultureInfo">Information of the culture</param>
        /// <returns>True if the rule is valid. False if not</returns>
        public override ValidationResult GetValidate(object value, CultureInfo cultureInfo)
        {
            double number;

            // Also runs the rule when the binding target is updated, so a value loaded from the
            // source is checked before the user edits it.
            this.ValidatesOnTargetUpdated = true;
            try
            {
                number = BraveRex.Culture.StringObjectToDouble(value, cultureInfo.NumberFormat);
            }
            catch (Exception e)
            {
                // Text that cannot be converted is reported with the converter's own message after
                // the generic one.
                return new ValidationResult(false, Resources.IncorrectValue + "\n" + e.Message);
            }

            // NaN fails both comparisons, so it falls through to the NaN branch below instead of
            // passing as non-positive.
            if (number > 0.0)
            {
                return new ValidationResult(false, Resources.IncorrectValue + Resources.ValueMustBeSmallerThan0);
            }
            else if (number == 0.0)
            {
                if (this.IncludeZero == false)
                    return new ValidationResult(false, Resources.IncorrectValue + Resources.ValueMustBeSmallerThan0);
            }
            else if (Double.IsNaN(number))
            {
                return new ValidationResult(false, Resources.IncorrectValue + Resources.ValueMustBeSmallerOrEqualTo0);
            }

            return new ValidationResult(true, null);
        }
        #endregion
    }
}
