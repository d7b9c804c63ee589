using BraveRex.Data;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace BraveRex.Converters
{
    /// <summary>
    /// Implements an <see cref="IValueConverter"/> that bidirectionally converts between <see cref="DataCell"/> 
    /// and <see cref="System.String"/> instances, including the automatic state of the cell.</summary>
    /// <remarks>
    /// This converter doesn't fit any special requirement, it exists only to keep the xaml code clean.
    /// No any (De-)Serialization issue exists.</remarks>
    public class DoubleDataWithAutoToStringConverter : DoubleDataToStringConverter, IValueConverter {
        /// <summary>
        /// Returns a <see cref="System.String"/> representation of the specified <see cref="DataCell"/> instance.</summary>
        /// <param name = "value">The value to be converted. This should be be an instance of <see cref="DataCell"/>.</param>
        /// <param name = "targetType">The type to convert to. This should be the <see cref="System.String"/> type.</param>
        /// <param name = "parameter">Extra data for the conversion. Not used.</param>
        /// <param name = "culture">The desired <see cref="System.Globalization.CultureInfo"/>.</param>
        /// <returns>
        /// A <see cref="System.String"/> representation of the specified <see cref="DataCell"/> instance.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A null result tells the binding nothing could be produced, so a wrong target type
            // and a missing value are treated the same way.
            if ( targetType != typeof(String) || value == null ) {
                return null;
            }
            // Any object that is not a DataCell also yields null rather than an exception.
            DataCell convertedValue = value as DataCell;
            if ( convertedValue == null ) {
                return null;
            }
            // A cell in the automatic state shows the marker text instead of its stored number,
            // whatever that number is.
            if ( !convertedValue.IsAuto ) {
                Double val = convertedValue.Value;
                // The number is formatted with the current thread culture, not the culture
                // argument, so the parse in ConvertBack has to accept that form.
                return val.ToString();
            }
            return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2578);
        }

        /// <summary>
        /// Returns a <see cref="DataCell"/> representation of the specified <see cref="System.String"/> instance.</summary>
        /// <param name = "value">The value to be converted. This should be be an instance of <see cref="System.String"/>.</param>
        /// <param name = "targetType">The type to convert to. This should be the <see cref="DataCell"/> type.</param>
        /// <param name = "parameter">Extra data for the conversion. Not used.</param>
        /// <param name = "culture">The desired <see cref="System.Globalization.CultureInfo"/>.</param>
        /// <returns>
        /// A <see cref="DataCell"/> representation of the specified <see cref="System.String"/> instance.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            if ( targetType != typeof(DataCell) ) {
                return null;
            }
            if ( value == null || value.GetType() != typeof(String) ) {
                return null;
            }
            // The input is trimmed and upper-cased only for the marker check, so the marker
            // matches regardless of case and surrounding spaces.
            String twoUp = ((String)value).Trim().ToUpper();
            Double val;
            Boolean auto;
            if ( twoUp == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2590) ) {
                // An automatic cell is stored with a value of zero; the display ignores it while
                // IsAuto is set.
                val = 0;
                auto = true;
            } else {
                // The untrimmed original text is parsed here, not the upper-cased copy.
                val = StringToDouble((String)value);
                auto = false;
            }
            // The target type is created through its constructor taking one Double, so a type
            // passing the check above must provide that constructor.
            DataCell vlDataResult = (DataCell)Activator.CreateInstance(targetType, new Object[] { val });
            // IsAuto is set after construction because the constructor receives only the number.
            vlDataResult.IsAuto = auto;
            return vlDataResult;
        }
    }
}
