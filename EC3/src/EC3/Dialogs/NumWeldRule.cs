/*
 * Accepts a bound value only if it converts to a positive, non-NaN double using the caller's
 * culture number format. Each rejection returns IncorrectValue plus a looked-up suffix.
 */
namespace EC3.Dialogs
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Globalization;
    using System.Windows.Controls;

    public partial class NumWeldRule : ValidationRule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumWeldRule() : base()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            // Also validates values pushed from the source, not just user edits.
            this.ValidatesOnTargetUpdated = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double num_3;
            try
            {
                // Conversion exceptions become a failed result with the exception message
                // appended.
                num_3 = BraveRex.Culture.StringObjectToDouble(value, cultureInfo.NumberFormat);
            }
            catch (Exception exception)
            {
                return new ValidationResult(false, EC3.Properties.Resources.IncorrectValue + OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14228) + exception.Message);
            }
            // Rejects zero and negatives, e.g. "0" or "-2.5".
            if (num_3 <= 0.0)
            {
                return new ValidationResult(false, EC3.Properties.Resources.IncorrectValue + OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14234));
            }
            // NaN <= 0.0 is false, so NaN passes the previous check and needs this one.
            if (double.IsNaN(num_3))
            {
                return new ValidationResult(false, EC3.Properties.Resources.IncorrectValue + OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14240));
            }
            return new ValidationResult(true, null);
        }
    }
}
