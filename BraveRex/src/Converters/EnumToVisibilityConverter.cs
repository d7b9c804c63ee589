using System;
using System.Globalization;
using System.Windows;

namespace BraveRex.Converters
{
    /// <summary>
    ///   Converts an enum that is bound to a visual's Visibility property into a 
    ///   visibility value that the Visibility property can use.
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     One-way conversion only.
    ///   </para>
    /// </remarks>
    public class EnumToVisibilityConverter : EnumToBoolConverter
    {
        /******************************** Properties ********************************/
        public Visibility DefaultVisibility { get; set; }
        /// <summary>
        /// Both properties default to Visible, so leaving them unset shows the element whether or
        /// not the value matches.
        /// </summary>
        public Visibility SelectVisibility { get; set; }

        /******************************* Conversion ********************************/
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Other target types get UnsetValue so the binding falls back instead of receiving a
            // wrong type.
            if (targetType != typeof(Visibility))
                return DependencyProperty.UnsetValue;

            // The base returns a boxed bool for a bool target; any other result counts as no
            // match.
            object result = base.Convert(value, typeof(bool), parameter, culture);
            bool matched = result is bool && (bool)result;
            return (matched ? SelectVisibility : DefaultVisibility);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException(Properties.Resources.NotSupported);
        }
    }
}
