/*
 * Two WPF binding converters that format dates and scale numbers between a bound source and what
 * the UI shows. The date converter turns a DateTime into text using an optional custom or standard
 * format and parses text back into a date. The scaling converter multiplies a DataCell, double or
 * convertible value by Multiplier on the way in and divides by it on the way back. Each converter
 * keeps only its settable properties as state.
 */
using System;
using System.Windows.Data;

namespace BraveRex.Converters {

    public class DateTimeToStringConverter : IValueConverter {

        private string _FormatString;
        public string FormatString {

            get { return this._FormatString; }
            set { this._FormatString = value; }

        }

        private string _FormatType;
        public string FormatType {

            get { return this._FormatType; }
            set { this._FormatType = value; }

        }

        /// <summary>
        /// FormatString takes precedence over FormatType. The code falls back to the culture's
        /// default pattern, and anything other than a DateTime bound to a string target gives
        /// string.Empty.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            String sValue = string.Empty;
            object retVal = string.Empty;

            if (value != null)
            {
                // The exact type check means a DateTime subclass cannot reach here, so only a
                // boxed DateTime passes.
                if (targetType == typeof(String) && value.GetType() == typeof(DateTime))
                {
                    DateTime sourceDateTime = new DateTime();
                    sourceDateTime = (DateTime)value;
                    bool hasFormatString = false;
                    
                    if (FormatString != null)
                        hasFormatString = (FormatString.Length > 0);

                    try
                    {
                        if (hasFormatString)
                            sValue = sourceDateTime.ToString(FormatString);
                        else
                        {
                            // hasFormatString is reused here to mean FormatType is non-empty.
                            if (FormatType != null)
                                hasFormatString = (FormatType.Length > 0);

                            // Only the first character is used as a standard format specifier, so
                            // a FormatType of "Date" becomes "D", the long date pattern.
                            if (hasFormatString)
                                sValue = sourceDateTime.ToString(FormatType.Substring(0, 1), Culture.CurrentUICulture);
                            else
                                sValue = sourceDateTime.ToString(culture);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A bad format does not throw through the binding. The exception message
                        // becomes the displayed text instead.
                        sValue = ex.Message;
                    }
                    retVal = sValue;
                }
            }
            return retVal;
        }

        /// <summary>
        /// A string aimed at a DateTime target is parsed. Every other combination, including a null
        /// value, returns the current date and time.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            object retVal = null;
            String sValue = string.Empty;
            bool isValid = false;

            if (value != null && targetType == typeof(System.DateTime) && value.GetType() == typeof(String))
            {
                sValue = (String)value;
                isValid = (culture != null);

                if (!isValid)
                    culture = System.Globalization.CultureInfo.CurrentCulture;

                try
                {
                    retVal = DateTime.Parse(((String)value), Culture.CurrentUICulture);
                }
                catch (Exception ex)
                {
                    ex.GetBaseException();
                    // Text that fails to parse gives UnsetValue, so the binding shows a conversion
                    // error and the source keeps its date. A null value or other types fall
                    // through to DateTime.Now, which includes the time of day.
                    retVal = System.Windows.DependencyProperty.UnsetValue;
                }
            }
            else
                retVal = DateTime.Now;
            
            return retVal;
        }
    }

    public class DoubleMultiplicationConverter : IValueConverter {

        /// <summary>
        /// This is left at 0 unless set, so an unset converter turns every value into 0.
        /// </summary>
        private double _Multiplier;
        public double Multiplier {

            get { return this._Multiplier; }
            set { this._Multiplier = value; }
        }

        /// <summary>
        /// A null value gives string.Empty rather than a number.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            double sourceValue = 0;
            object retVal = string.Empty;

            if(value != null)
            {
                // A DataCell contributes its Value, and types other than DataCell or double go
                // through System.Convert, which can throw on text that is not numeric.
                if (value.GetType() == typeof(BraveRex.Data.DataCell))
                    sourceValue = ((BraveRex.Data.DataCell)value).Value;
                else if (value.GetType() == typeof(System.Double))
                    sourceValue = (double)value;
                else
                    sourceValue = System.Convert.ToDouble(value, Culture.CurrentUICulture);

                // For example, with Multiplier 100 a value of 0.25 becomes 25.
                sourceValue *= _Multiplier;
                retVal = sourceValue;
            }

            return retVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            
            double sourceValue = 0;
            BraveRex.Data.DataCell retVal;
            object returnValue;

            // Targets other than DataCell or double, and null values, give a DataCell built from
            // NaN.
            if (targetType == typeof(BraveRex.Data.DataCell) || targetType == typeof(System.Double))
            {
                if (value != null)
                {
                    if (value.GetType() == typeof(BraveRex.Data.DataCell))
                        sourceValue = ((BraveRex.Data.DataCell)value).Value;
                    else if (value.GetType() == typeof(System.Double))
                        sourceValue = (double)value;
                    else
                        sourceValue = System.Convert.ToDouble(value, Culture.CurrentUICulture);

                    // This reverses Convert, so 25 becomes 0.25 with Multiplier 100. With
                    // Multiplier 0 the double division gives infinity, or NaN when the value is 0.
                    sourceValue /= _Multiplier;

                    if (targetType == typeof(BraveRex.Data.DataCell))
                    {
                        // This uses DataCell's explicit conversion from double.
                        retVal = (BraveRex.Data.DataCell)sourceValue;
                        returnValue = retVal;
                    }
                    else
                        returnValue = sourceValue;
                }
                else
                    returnValue = (BraveRex.Data.DataCell)Double.NaN;
            }
            else
                returnValue = (BraveRex.Data.DataCell)Double.NaN;

            return returnValue;
        }
    }

}
