/*
 * Converts between an enum value and a bool for WPF bindings, where the converter parameter is a
 * semicolon-separated list of enum member names. Convert reports whether the bound value's name is
 * in that list, and ConvertBack turns a true result back into the first listed name. InvertBool
 * flips which bool means "listed" in both directions. Both methods split the parameter with the
 * shared static separator set up in the static constructor.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace BraveRex.Converters
{
    public class EnumToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Holds only ';' and is shared by Convert and ConvertBack so both parse the parameter the
        /// same way.
        /// </summary>
        protected static readonly char[] enumSplitter;
        private bool invertBool;

        public bool InvertBool
        {
            get { return invertBool; }
            set { invertBool = value; }
        }
        
        public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only bool, bool? and object targets get a result; any other target gets UnsetValue.
            if (targetType != typeof(bool) && targetType != typeof(bool?) && targetType != typeof(object))
            {
                return DependencyProperty.UnsetValue;
            }
            if (parameter is string)
            {
                Enum enumFromVal = value as Enum;
                if (enumFromVal != null)
                {
                    Type enumType = enumFromVal.GetType();
                    // Values with no defined name, such as an out-of-range cast integer, give
                    // UnsetValue rather than false.
                    if (Enum.IsDefined(enumType, value))
                    {
                        // For the parameter "Red;;Green" this gives ["Red", "Green"], because
                        // empty entries are dropped.
                        string[] enumTypes = ((string)parameter).Split(enumSplitter,
                            StringSplitOptions.RemoveEmptyEntries);
                        int i = enumTypes.Length - 1;
                        while (i >= 0)
                        {
                            if (enumTypes[i] == enumFromVal.ToString())
                            {
                                return targetType == typeof(bool?) ? new bool?((!invertBool)) : (object)(!invertBool);
                            }
                            i--;
                        }
                        // No listed name matched, so with InvertBool false this returns false.
                        return new bool?(invertBool);
                    }
                    else
                    {
                        return DependencyProperty.UnsetValue;
                    }
                }
                else
                {
                    return DependencyProperty.UnsetValue;
                }
            }
            else
            {
                return DependencyProperty.UnsetValue;
            }
        }
        public virtual object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                // With InvertBool false, an unchecked false gives null instead of an enum value.
                if ((bool)value == invertBool)
                {
                    return null;
                }
            }
            else if (value is bool?)
            {
                bool? valueAsBool = (bool?)value;
                if (!valueAsBool.HasValue || valueAsBool.Value == invertBool)
                {
                    return null;
                }
            }
            else
            {
                return DependencyProperty.UnsetValue;
            }

            if (!targetType.IsSubclassOf(typeof(Enum)))
            {
                return DependencyProperty.UnsetValue;
            }
            // Only the first name is used. For "Red;Green", true converts back to Red.
            string[] paramParts = ((string)parameter).Split(enumSplitter,
                StringSplitOptions.RemoveEmptyEntries);
            if (paramParts.Length == 0)
            {
                return DependencyProperty.UnsetValue;
            }
            Array values = Enum.GetValues(targetType);
            if (values.Length == 0)
            {
                return DependencyProperty.UnsetValue;
            }
            // Matches each enum value's name against the first listed name, scanning from the last
            // value to the first.
            int i = values.Length - 1;
            while (i >= 0)
            {
                if (values.GetValue(i).ToString() == paramParts[0])
                {
                    return values.GetValue(i);
                }
                i--;
            }
            // If no enum member has that name, the first value from Enum.GetValues is returned.
            return values.GetValue(0);
        }

        public EnumToBoolConverter()
        {
            invertBool = false;
        }

        static EnumToBoolConverter()
        {
            enumSplitter = new char[1];
            enumSplitter[0] = ';';
        }
    }
}
