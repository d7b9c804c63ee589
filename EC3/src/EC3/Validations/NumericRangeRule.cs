/*
 * Accepts a value that parses to a double within Min and Max, inclusive at both ends, and
 * otherwise fails with the range in the message. It runs as GetValidate inside BaseRule.Validate.
 */
using System;
using System.Windows.Controls;
using BraveRex;
using EC3.Properties;
using System.Globalization;

namespace EC3.Validations
{
    public class NumericRangeRule : BaseRule
    {
        /// <summary>
        /// Min and Max both default to 0, so until they are set only 0 passes.
        /// </summary>
        private double valueMin;
        public double Min
        {
            get { return valueMin; }
            set { valueMin = value; }
        }
        private double valueMax;
        public double Max
        {
            get { return valueMax; }
            set { valueMax = value; }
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
            // Both bounds count as valid: with Min 1 and Max 10, the values 1 and 10 pass, while
            // 10.5 fails with the text "[1,10]".
            if (val < Min || val > Max)
            {
                return new ValidationResult(false, Resources.IncorrectValue +
                    "[" + Min + "," + Max + "]");
            }
            #endregion
            return new ValidationResult(true, null);
        }
        #endregion ValidationRule 成员
    }
}
