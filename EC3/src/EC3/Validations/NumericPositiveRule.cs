/*
 * Accepts a value that parses to a double above zero, or equal to zero when IncludeZero is set.
 * Any other value fails with Resources.IncorrectValue followed by a reason. It runs as GetValidate
 * inside BaseRule.Validate, so the page and recording logic still apply.
 */
using System;
using System.Windows.Controls;
using System.Globalization;
using BraveRex;
using EC3.Properties;

namespace EC3.Validations
{
    public class NumericPositiveRule : BaseRule
    {
        /// <summary>
        /// It is false by default, so 0 is rejected unless this is set.
        /// </summary>
        private bool valueIncludeZero;

        public bool IncludeZero
        {
            get { return valueIncludeZero; }
            set { valueIncludeZero = value; }
        }
        #region ValidationRule 成员

        public override ValidationResult GetValidate(object value, CultureInfo cultureInfo)
        {
            #region 检查输入分隔符，将值解析为浮点数
            double val = 0;
            try
            {
                // Any parse exception becomes a failing result that carries the exception message.
                val = Culture.StringObjectToDouble(value, cultureInfo.NumberFormat);

            }
            catch (Exception ex)
            {
                return new ValidationResult(false, Resources.IncorrectValue + ":" + ex.Message);
            }

            if (val < 0.0)
            {
                return new ValidationResult(false, Resources.IncorrectValue + Resources.NeedGreaterThanZero);

            }
            else if (val == 0.0)
            {
                if (!IncludeZero)
                {
                    return new ValidationResult(false, Resources.IncorrectValue + Resources.NeedGreaterThanZero);
                }
            }
            // NaN is false for both < 0.0 and == 0.0, so it passes the checks above and is
            // rejected only here.
            if (double.IsNaN(val))
            {
                return new ValidationResult(false, Resources.IncorrectValue + Resources.NeedGreaterThanZero);
            }
            #endregion
            return new ValidationResult(true, null);
        }
        #endregion ValidationRule 成员
    }
}
