using System;
using System.Collections.Generic;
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

        /// <summary>
        /// A note's root: its template, the issue's name and the connection's picture where there
        /// is one; the note is the short one unless the note page shows the full note.
        /// </summary>
        public static StringReplacer CreateRoot(string name, string template, string issueKey, string imageKey, byte[] image)
        {
            StringReplacer root = new StringReplacer();
            root.IsSimpleReport = !App.ReportFactory.CalcNotePage.IsFullMode;
            root.Name = name;
            root.PathToTemplate = template;
            root.AddReplacementString(issueKey, name);
            if (image != null)
                root.AddReplacementImage(imageKey, ImageStore.PutImage(image));
            return root;
        }

        public static string ToText(ResultDouble value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Writes the values under their keys, given as key and value pairs; a number is written
        /// as the report shows it.
        /// </summary>
        public static void Add(StringReplacer sr, params object[] keysAndValues)
        {
            for (int index = 0; index + 1 < keysAndValues.Length; index += 2)
            {
                object value = keysAndValues[index + 1];
                sr.AddReplacementString((string)keysAndValues[index], value as string ?? ToText(value as ResultDouble));
            }
        }

        /// <summary>
        /// A block with one value, written only where the part it tells of is present.
        /// </summary>
        public static void AddIf(StringReplacer sr, bool present, string blockName, string key, ResultDouble value)
        {
            if (!present)
                return;
            StringReplacer block = new StringReplacer();
            Add(block, key, value);
            sr.AddDynamicBlock(blockName, block);
        }

        /// <summary>
        /// The verdict of the whole connection, the checks that failed and the warnings of the
        /// calculation.
        /// </summary>
        public static void AddVerdict(StringReplacer root, List<KeyValuePair<string, ReportCheck>> critical, System.Collections.ArrayList warnings,
            string verdictKey, string criticalBlock, string criticalKey, string ratioKey, string arrowKey, string conditionKey, string percentKey,
            string warningKey, string warningFormat, string warningBlock, string warningsBlock)
        {
            bool allOk = critical.TrueForAll(check => check.Value.Ok);
            root.AddReplacementString(verdictKey, allOk ? Resources.ConnectionSatisfied : Resources.ConnectionNotSatisfied, allOk ? GreenColor : RedColor);
            if (!allOk)
            {
                StringReplacer marker = new StringReplacer();
                marker.AddReplacementString(criticalKey, string.Empty);
                root.AddDynamicBlock(criticalBlock, marker);
                foreach (KeyValuePair<string, ReportCheck> check in critical)
                {
                    if (check.Value.Ok)
                        continue;
                    StringReplacer row = new StringReplacer();
                    check.Value.AddTo(row, ratioKey, arrowKey, conditionKey, percentKey);
                    root.AddDynamicBlock(check.Key, row);
                }
            }
            if (warnings == null || warnings.Count == 0)
                return;
            StringReplacer warningsCap = new StringReplacer();
            for (int index = 0; index < warnings.Count; index++)
            {
                StringReplacer warning = new StringReplacer();
                warning.AddReplacementString(warningKey, string.Concat(string.Format(warningFormat, index + 1), warnings[index]));
                warningsCap.AddDynamicBlock(warningBlock, warning);
            }
            root.AddDynamicBlock(warningsBlock, warningsCap);
        }
    }
}
