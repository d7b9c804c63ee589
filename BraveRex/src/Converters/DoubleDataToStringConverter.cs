/*
 * Turns doubles, numeric text and DataCell instances into rounded display strings scaled by a unit
 * factor, and parses edited text back into scaled numbers or DataCells for WPF bindings. The
 * DataConverter and BackConverter strings become multipliers through Units.Convert. Forward
 * conversion multiplies by m_Factor and backward conversion by m_BackFactor. Setting DataConverter
 * resets the back factor to its reciprocal, so BackConverter only takes effect when assigned
 * afterwards, as the two-string constructors do.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BraveRex.Data;

namespace BraveRex.Converters
{
    public class DoubleDataToStringConverter : IValueConverter
    {
        public DoubleDataToStringConverter()
        {
        }
        public DoubleDataToStringConverter(String dataConverter)
        {
            DataConverter = dataConverter;
        }
        public DoubleDataToStringConverter(String dataConverter, String backConverter)
        {
            DataConverter = dataConverter;
            BackConverter = backConverter;
        }

        public DoubleDataToStringConverter(String dataConverter, int digits)
        {
            DataConverter = dataConverter;
            DecimalDigits = digits;
        }

        public DoubleDataToStringConverter(String dataConverter, String backConverter, int digits)
        {
            DataConverter = dataConverter;
            BackConverter = backConverter;
            DecimalDigits = digits;
        }

        public String DataConverter
        {
            get { return m_DataConverter; }
            set
            {
                // Units.Convert of the name with 1.0 yields the multiplier; a NaN result leaves
                // the previous name and both factors unchanged.
                double value1 = (double)Units.Convert(value, 1.0);
                bool b = !Double.IsNaN(value1);
                if (!b)
                    return;
                m_Factor = value1;
                // The reciprocal makes backward conversion undo forward scaling: with a factor of
                // 1000, an edited 2500 becomes 2.5.
                m_BackFactor = 1.0 / value1;
                m_DataConverter = value;
            }
        }
        public String BackConverter
        {
            get { return m_BackConverter; }
            set
            {
                // Replaces only the back factor, so it must be applied after DataConverter, whose
                // setter would otherwise overwrite it; a NaN result is ignored in the same way.
                double b = (double)Units.Convert(value, 1.0);
                bool Bad = !Double.IsNaN(b);
                if (!Bad)
                    return;
                m_BackFactor = b;
                m_BackConverter = value;
            }
        }

        public int DecimalDigits
        {
            get { return m_DecimalDigits; }
            set
            {
                // Math.Round accepts 0 to 15 digits; other values are dropped silently and the
                // previous count, 3 by default, stays.
                bool fine = ((value >= 0) && (value <= 15));
                if (fine)
                    m_DecimalDigits = value;
            }
        }
        #region Conversion Members
        /// <summary>
        /// Overload for callers outside a binding: requests a string, with no parameter and no
        /// culture.
        /// </summary>
        public object Convert(object value)
        {
            return Convert(value, typeof(String), null, null);
        }
        protected double StringToDouble(String value)
        {
            // Workspace.Comma and Workspace.Dot are each rewritten to the UI culture's decimal
            // separator, so either character is read as the decimal point in any culture.
            String converted = value;
            CultureInfo culture = Culture.CurrentUICulture;
            bool CommaChar = culture.NumberFormat.NumberDecimalSeparator.Equals(Workspace.Comma);
            if (!CommaChar)
                converted = converted.Replace(Workspace.Comma, culture.NumberFormat.NumberDecimalSeparator);
            if (!culture.NumberFormat.NumberDecimalSeparator.Equals(Workspace.Dot))
            {
                converted = converted.Replace(Workspace.Dot, culture.NumberFormat.NumberDecimalSeparator);
            }
            // Unparseable or out-of-range text yields NaN instead of an exception, which shows as
            // an empty string going forward and stays NaN going back.
            try
            {
                return (System.Convert.ToDouble(converted, culture));
            }
            catch (FormatException)
            {
                return (double.NaN);
            }
            catch (OverflowException)
            {
                return (double.NaN);
            }
        }
        /// <summary>
        /// Override point for custom formatting; the value arriving here is already scaled and
        /// rounded.
        /// </summary>
        protected virtual String DoubleToString(double data, CultureInfo culture)
        {
            return (data.ToString(culture));
        }
        /// <summary>
        /// Empty hook run just before each scaling, so a subclass can refresh m_Factor or
        /// m_BackFactor first.
        /// </summary>
        protected virtual void M_FactorChange()
        {
        }

        /// <summary>
        /// targetType, parameter and culture are not used; the output is formatted with
        /// Culture.CurrentUICulture.
        /// </summary>
        protected virtual object DirectConvert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double internalValue = Double.NaN;
            object result = String.Empty;
            bool bad = !(value == null);
            if (bad)
            {
                Type valuesType = value.GetType();
                bool isDataCell = valuesType.Equals(typeof(DataCell)) || valuesType.IsSubclassOf(typeof(DataCell));
                if (!isDataCell)
                {
                    bool probablyDouble = valuesType.Equals(typeof(double));
                    if (probablyDouble)
                    {
                        internalValue = (double)value;
                    }
                    else
                    {
                        bool probablyString = valuesType.Equals(typeof(string));
                        if (probablyString)
                        {
                            internalValue = StringToDouble((string)value);
                        }
                        else
                            internalValue = System.Convert.ToDouble(value, Culture.CurrentUICulture);
                    }
                }
                else
                    internalValue = ((DataCell)value).Value;
                // A NaN, whether from a failed parse or a NaN cell, displays as an empty string,
                // just as null does.
                bad = !Double.IsNaN(internalValue);
                if (bad)
                {
                    M_FactorChange();
                    // Scaling happens before rounding: with m_Factor 1000 and 3 digits, 0.0012346
                    // becomes 1.2346 and then 1.235.
                    internalValue *= m_Factor;
                    internalValue = Math.Round(internalValue, m_DecimalDigits);
                    result = DoubleToString(internalValue, Culture.CurrentUICulture);
                }
                else
                {
                    result = string.Empty;
                }
            }
            else
            {
                result = string.Empty;
            }
            return (result);
        }
        protected virtual object InverseConvert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double internalValue = Double.NaN;
            object result;
            // Only DataCell, string or double targets (an input page's value held as a number) are
            // produced; anything else, or a non-string value, returns a NaN DataCell.
            bool targetIsDataCell = targetType.Equals(typeof(DataCell)) || targetType.IsSubclassOf(typeof(DataCell));
            bool supported = targetIsDataCell || targetType.Equals(typeof(String)) || targetType.Equals(typeof(double));
            if (supported)
            {
                // Text that fails to parse still yields NaN here, and multiplying by the back
                // factor leaves it NaN.
                bool probablyString = value != null && value.GetType().Equals(typeof(string));
                if (probablyString)
                {
                    internalValue = StringToDouble((string)value);
                    M_FactorChange();
                    internalValue *= m_BackFactor;
                    // DataCell targets are built through a constructor taking one double; String
                    // and double targets receive the scaled double itself.
                    if (targetIsDataCell)
                        result = (DataCell)Activator.CreateInstance(targetType, new object[] { internalValue });
                    else
                        result = internalValue;
                }
                else
                    result = (DataCell)double.NaN;
            }
            else
                result = (DataCell)double.NaN;
            return (result);
        }
        #endregion
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (DirectConvert(value, targetType, parameter, culture));
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (InverseConvert(value, targetType, parameter, culture));
        }
        #endregion
        #region Protected Members
        /// <summary>
        /// Forward and backward multipliers stay 1 until a converter name resolves; they are
        /// protected so subclasses can adjust them in M_FactorChange.
        /// </summary>
        protected double m_Factor = 1;
        protected double m_BackFactor = 1;
        protected int m_DecimalDigits = 3;
        String m_DataConverter = String.Empty;
        String m_BackConverter = String.Empty;
        #endregion
    }
}
