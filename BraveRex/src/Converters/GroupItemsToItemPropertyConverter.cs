using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace BraveRex.Converters
{
    /// <summary>
    ///   Converts multiple items into a single property value.
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     Property names can be more complex, ie. "Beam.Area.Name" to access a child object's property.
    ///   </para>
    ///   <para>
    ///     One-way conversion only.  
    ///   </para>
    /// </remarks>
    public class GroupItemsToItemPropertyConverter : IValueConverter
    {
        /************************* Element Used To Split Properties *************************/
        static char[] _PropertyDelimiter = new[] { '.' };

        /*********************************** Properties ***********************************/
        public string PropertyName { get; set; }

        /********************************** Conversion ***********************************/
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Covariance only applies to reference types, so a collection of value types such as
            // List<int> fails this cast and yields an empty string.
            IEnumerable<object> items = value as IEnumerable<object>;
            if (items == null)
                return string.Empty;

            object firstItem = null;
            // Null entries are skipped, so the label comes from the first non-null item. If the
            // sequence is empty or all null, firstItem stays null.
            foreach (object item in items)
            {
                if (item != null)
                {
                    firstItem = item;
                    break;
                }
            }

            object name = Reflections.GetPropertyData(firstItem, PropertyName);
            // A null property value becomes an empty string; a non-null value is returned as-is,
            // not converted to string.
            return (name ?? string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException(Properties.Resources.NotSupported);
        }
    }
}
