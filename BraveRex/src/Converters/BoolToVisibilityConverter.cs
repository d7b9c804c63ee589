using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BraveRex.Properties;

namespace BraveRex.Converters
{
    /// <summary>
    /// <para>ValueConverter that converts bool to Visibility.</para>
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// <para>A Visibility value for True Boolean values. The default is Visibility.Visible.</para>
        /// </summary>
        public Visibility TrueVisibility { get; set; }
        /// <summary>
        /// <para>A Visibility value for False Boolean values. The default is Visibility.Collapsed.</para>
        /// </summary>
        public Visibility FalseVisibility { get; set; }

        /// <summary>
        /// <para>A Visibility value for Null Boolean values. The default is Visibility.Hidden.</para>
        /// </summary>
        public Visibility NullVisibility { get; set; }

        /// <summary>
        /// <para>A DataGridRowDetailsVisibilityMode value for True Boolean values. 
        /// The default is DataGridRowDetailsVisibilityMode.Visible.</para>
        /// </summary>
        public DataGridRowDetailsVisibilityMode TrueRowVisibility { get; set; }

        /// <summary>
        /// <para>A DataGridRowDetailsVisibilityMode value for False Boolean values. 
        /// The default is DataGridRowDetailsVisibilityMode.Collapsed.</para>
        /// </summary>
        public DataGridRowDetailsVisibilityMode FalseRowVisibility { get; set; }

        /// <summary>
        /// <para>A DataGridRowDetailsVisibilityMode value for Null Boolean values. 
        /// The default is DataGridRowDetailsVisibilityMode.VisibleWhenSelected.</para>
        /// </summary>
        public DataGridRowDetailsVisibilityMode NullRowVisibility { get; set; }

        public BoolToVisibilityConverter()
        {
            // These defaults apply until a XAML setter or code overrides them. Each of the six
            // properties can be set on its own.
            TrueVisibility = Visibility.Visible;
            FalseVisibility = Visibility.Collapsed;
            NullVisibility = Visibility.Hidden;
            TrueRowVisibility = DataGridRowDetailsVisibilityMode.Visible;
            FalseRowVisibility = DataGridRowDetailsVisibilityMode.Collapsed;
            NullRowVisibility = DataGridRowDetailsVisibilityMode.VisibleWhenSelected;
        }

        #region IValueConverter Members

        /// <summary>
        /// <para>Converts a bool value into a Visibility value.</para>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            #region Condition check
            
            #region check types

            // Only Visibility and DataGridRowDetailsVisibilityMode targets are handled. Any other
            // target type gets the bool false rather than an exception. A null targetType throws
            // here before any value check.
            if (!targetType.Equals(typeof(Visibility)) && !targetType.Equals(typeof(DataGridRowDetailsVisibilityMode)))
                return false;

            #endregion

            #region Check value

            // This check runs before the cast below, so a null value never reaches the cast. It
            // returns the configured null mapping for whichever enum the target asks for.
            if (value == null)
                return (targetType.Equals(typeof(Visibility)))
                           ? NullVisibility
                           : NullRowVisibility;

            #endregion

            #endregion

            // A boxed bool unboxes into bool? here; any other value type, such as a string or int,
            // throws InvalidCastException, so bindings must supply a bool or bool?.
            bool? flag = (bool?)value;

            if (targetType.Equals(typeof(Visibility)))
            {
                #region Bool? to Visibility

                if (flag == null)
                    return NullVisibility;

                if (flag.Value)
                    return TrueVisibility;
                else
                    return FalseVisibility;

                #endregion
            }
            else
            {
                #region Bool? to Visibility

                // The else branch serves only DataGridRowDetailsVisibilityMode, since the check
                // above rejected every other target type.
                if (flag == null)
                    return NullRowVisibility;

                if (flag.Value)
                    return TrueRowVisibility;
                else
                    return FalseRowVisibility;

                #endregion
            }
        }

        /// <summary>
        /// <para>Not supported.</para>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <exception cref="NotSupportedException">NotSupportedException</exception>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion runs one way only, so any binding using this converter must not push
            // values back to the source, or this throws.
            throw new NotSupportedException(Resources.NotSupported);
        }

        #endregion
    }
}
