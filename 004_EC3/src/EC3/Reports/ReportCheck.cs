using System;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;

namespace EC3.Reports
{
    /// <summary>
    /// One check as a calculation note prints it: the ratio, its percentage, the verdict with its
    /// colour and the sign between the two sides. A strict check passes only below 1, the others
    /// up to 1.
    /// </summary>
    internal class ReportCheck
    {
        public const int GreenColor = 32768;
        public const int RedColor = 16711680;

        public ResultDouble Ratio;
        public string Percent;
        public string Condition;
        public string Arrow;
        public int Color;
        public bool Ok = true;

        public ReportCheck()
        {
        }

        public ReportCheck(ResultDouble ratio, bool inclusive, string lowerSign, string greaterSign, string equalSign)
        {
            Ratio = ratio ?? new ResultDouble();
            double value = Ratio;
            Percent = Math.Round(value * 100, 0).ToString();
            Ok = inclusive ? value <= 1 : value < 1;
            Condition = Ok ? Resources.ConditionSatisfied : Resources.ConditionNotSatisfied;
            Color = Ok ? GreenColor : RedColor;
            Arrow = !Ok ? greaterSign : value < 1 ? lowerSign : equalSign;
        }

        public double Value
        {
            get { return Ratio == null ? 0 : (double)Ratio; }
        }

        /// <summary>
        /// Writes the check under its keys; a key given as null is left out.
        /// </summary>
        public void AddTo(StringReplacer sr, string ratioKey, string arrowKey, string conditionKey, string percentKey)
        {
            if (ratioKey != null)
                sr.AddReplacementString(ratioKey, Ratio.ToString());
            if (arrowKey != null)
                sr.AddReplacementString(arrowKey, Arrow);
            if (conditionKey != null)
                sr.AddReplacementString(conditionKey, Condition, Color);
            if (percentKey != null)
                sr.AddReplacementString(percentKey, Percent, Color);
        }

        public static string ToText(ResultDouble value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
