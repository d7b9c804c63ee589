using EC3.Properties;
using System;
using System.Globalization;
using System.Windows.Controls;

namespace EC3.Validations
{
    /// <summary>
    /// Accepts any value that converts to a number other than NaN; infinities pass.
    /// </summary>
    public class NumericRule : BaseRule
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
            double number = default(double);

            // Also validate when the target is updated, so initial values are checked as well.
            this.ValidatesOnTargetUpdated = true;
            try
            {
                number = BraveRex.Culture.StringObjectToDouble(value, cultureInfo.NumberFormat);
            }
            catch (Exception e)
            {
                return new ValidationResult(false, Resources.IncorrectValue + "\n" + e.Message);
            }

            // A conversion can produce NaN without throwing, so it is rejected separately.
            if (Double.IsNaN(number))
                return new ValidationResult(false, Resources.IncorrectValue);

            return new ValidationResult(true, null);
        }
        #endregion
    }
}
