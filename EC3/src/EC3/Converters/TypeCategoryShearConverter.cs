using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using EC3.Data;

namespace EC3.Converters
{
    /// <summary>
    /// Helps to toggle IsShear property
    /// </summary>
    public class TypeCategoryShearConverter : IValueConverter
    {
        /// <summary>
        /// Converts enum value to bool, independent on what enum value is passed
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture )
        {
            // Shear is true for BCF, Apex and RTubeEndplate; every other value, including one of
            // another type, gives false. A null value throws.
            if (value.Equals(ConnectionType.BCF) ||
                value.Equals(ConnectionType.Apex) ||
                value.Equals(ConnectionType.RTubeEndplate))
                return true;
            return false;
        }

        /// <summary>
        /// Empty back converter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; UnsetValue leaves the source property unchanged.
            return DependencyProperty.UnsetValue;
        }
    }



    /// <summary>
    /// Helps to toggle IsRigid property 
    /// </summary>
    public class TypeCategoryRigidConverter : IValueConverter
    {
        /// <summary>
        /// Converts enum values into bool, independent on what is passed
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Rigid covers BCF and Apex only. RTubeEndplate is shear but not rigid, so the two
            // converters differ by that one type.
            if (value.Equals(ConnectionType.BCF) ||
                value.Equals(ConnectionType.Apex) )
                return true;
            return false;
        }

        /// <summary>
        /// Empty back converter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
