/*
 * A WPF validation rule that accepts any value whose text is non-empty. An empty value fails with
 * a message made of the IncorrectValue resource followed by the text from braverex184.
 */
using System.Globalization;
using System.Windows.Controls;
using PL = EC3.Properties.Resources;

namespace EC3.Dialogs
{
    public partial class TextWeldRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Only emptiness is checked, so whitespace or non-numeric text passes; a null value
            // would throw on ToString rather than fail validation.
            if (value.ToString() != string.Empty)
                return new ValidationResult(true, null);
            else
                return new ValidationResult(false, PL.IncorrectValue + braverex184());
        }

        // The obfuscator's string method under the name this rule calls: no hidden text (see
        // stubs/Obfuscator/Helpers.cs).
        private static string braverex184()
        {
            return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(184);
        }
    }
}
