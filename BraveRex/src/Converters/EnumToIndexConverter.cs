using System;
using System.Globalization;
using System.Windows.Data;

namespace BraveRex.Converters
{
    /// <summary>
    ///   Converts an enum value into its index among the enum's defined values,
    ///   and an index back into the matching enum value.
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     Indexes outside the range of defined values are clamped to the first or last value.
    ///   </para>
    /// </remarks>
    public class EnumToIndexConverter : IValueConverter
    {
        /// <summary>
        /// Every input that cannot be mapped gives index 0, which is also the index of the first
        /// defined value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(int))
                return 0;

            if (value == null)
                return 0;

            Enum toIndex = value as Enum;
            if (toIndex == null)
                return 0;

            Type src = toIndex.GetType();
            // Values with no single defined name, such as combined flags or out-of-range casts,
            // end up at index 0.
            if (!Enum.IsDefined(src, toIndex))
                return 0;

            Array values = Enum.GetValues(src);
            // GetValues orders by underlying value, not declaration order. When two names share a
            // value, IndexOf returns the first position.
            return Array.IndexOf(values, toIndex);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!targetType.IsSubclassOf(typeof(Enum)))
                return null;

            // Only an exact boxed int is accepted; a long, short or string index gives null.
            if (value == null || value.GetType() != typeof(int))
                return null;

            int fromIndex = (int)value;
            Array src = Enum.GetValues(targetType);
            // An enum with no members has no value to clamp to.
            if (src.Length == 0)
                return null;

            if (fromIndex < 0)
                fromIndex = 0;
            else if (fromIndex >= src.Length)
                fromIndex = src.Length - 1;

            return src.GetValue(fromIndex) as Enum;
        }
    }
}
