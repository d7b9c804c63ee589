using System.Globalization;
using System.Windows.Controls;
using PL = EC3.Properties.Resources;

namespace EC3.Dialogs
{
    public partial class TextWeldRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Only an exactly empty text fails; whitespace-only input passes this rule.
            if (value.ToString() != string.Empty)
                return new ValidationResult(true, null);
            else
                return new ValidationResult(false, PL.IncorrectValue + braverex184());
        }
    }
}
