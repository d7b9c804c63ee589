using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace BraveRex.Converters
{
    /// <summary>
    /// Implements an <see cref="IValueConverter"/> that converts a required major version number 
    /// into a <see cref="System.Windows.Visibility"/> value depending on the installed media player.</summary>
    /// <remarks>
    /// This converter doesn't fit any special requirement, it exists only to keep the xaml code clean.
    /// No any (De-)Serialization issue exists.</remarks>
    public partial class MediaElelemntAvailabilityToVisibility : IValueConverter {
        /// <summary>
        /// Returns a <see cref="System.Windows.Visibility"/> value for the specified required major version.</summary>
        /// <param name = "value">The value to be converted. Its text should be the required major version; 10 is used otherwise.</param>
        /// <param name = "targetType">The type to convert to. This should be the <see cref="System.Windows.Visibility"/> type.</param>
        /// <param name = "parameter">Extra data for the conversion. Not used.</param>
        /// <param name = "culture">The desired <see cref="System.Globalization.CultureInfo"/>.</param>
        /// <returns>
        /// <see cref="System.Windows.Visibility.Visible"/> if the installed version is at least the required one, 
        /// otherwise <see cref="System.Windows.Visibility.Collapsed"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            Int32 mnver;
            // A value that does not parse as an integer falls back to a required major version of
            // 10; a null value throws here, before the try block.
            Boolean test = int.TryParse(value.ToString(), out mnver);
            if ( !test ) {
                mnver = 10;
            }
            try {
                // The version is read from a file under the Program Files folder of the running
                // process, which can differ from the native one for a 32-bit process on a 64-bit
                // system.
                FileVersionInfo psd = FileVersionInfo.GetVersionInfo(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2602),
                    OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2646)));
                // Equal versions pass, so a required version of 10 accepts an installed major
                // version of 10 or higher.
                test = psd.FileMajorPart < mnver;
                if ( !test ) {
                    return Visibility.Visible;
                }
            }
            catch {
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Always <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // One-way only; edits are never pushed back.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaElelemntAvailabilityToVisibility() {
            InitializeInstance(this);
        }
    }
}
