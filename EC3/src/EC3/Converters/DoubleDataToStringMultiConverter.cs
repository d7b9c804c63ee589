/*
 * Turns one or more bound numbers into a single display string, and turns edited text back into
 * numbers. Convert reads each value as a DataCell, a double or a culture-parsed string, scales it
 * by dataFactor, rounds it to decimalDigits and keeps the largest. ConvertBack parses the text
 * once per target and scales it by backFactor. The converter strings set both factors through
 * Units.Convert.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BraveRex;
using BraveRex.Converters;
using BraveRex.Data;


namespace EC3.Converters
{
  public class DoubleDataToStringMultiConverter : IMultiValueConverter
  {
    /// <summary>
    /// Both factors start at 1.0, so without converter strings values pass through unscaled.
    /// </summary>
    private double dataFactor = 1.0;
    private double backFactor = 1.0;
    private int decimalDigits = 3;
    private string dataConverter = string.Empty;
    private string backConverter = string.Empty;

    public string DataConverter
    {
      get => dataConverter;
      set
      {
        var num = Units.Convert(value, 1.0);
        if (double.IsNaN(num))
          return;
        dataFactor = num;
        // The back factor defaults to the reciprocal, so ConvertBack undoes Convert. A later
        // BackConverter replaces it, which is why the constructors set DataConverter first.
        backFactor = 1.0 / num;

        dataConverter = value;
      }
    }

    public string BackConverter
    {
      get => backConverter;
      set
      {
        // Strings that Units.Convert maps to NaN are ignored and leave the previous factor and
        // text as they were.
        var num = Units.Convert(value, 1.0);
        if (double.IsNaN(num))
          return;
        backFactor = num;
        backConverter = value;
      }
    }

    public int DecimalDigits
    {
      get => decimalDigits;
      set
      {
        // 15 is the most fractional digits Math.Round accepts; out-of-range values are ignored.
        if (value < 0 || value > 15)
          return;
        decimalDigits = value;
      }
    }

    public DoubleDataToStringMultiConverter()
    {
    }

    public DoubleDataToStringMultiConverter(string dataConverter)
    {
      DataConverter = dataConverter;
    }

    public DoubleDataToStringMultiConverter(string dataConverter, string backConverter)
    {
      DataConverter = dataConverter;
      BackConverter = backConverter;
    }

    public DoubleDataToStringMultiConverter(string dataConverter, string backConverter, int digits)
    {
      DataConverter = dataConverter;
      BackConverter = backConverter;
      DecimalDigits = digits;
    }

    private double ParseDouble(string input)
    {
      var s = input;
      var cultureInfo = Culture.CurrentUICulture;
      // Both Workspace.Comma and Workspace.Dot become the culture's decimal separator, so input
      // typed with either one parses.
      if (cultureInfo.NumberFormat.NumberDecimalSeparator != Workspace.Comma)
        s = s.Replace(Workspace.Comma, cultureInfo.NumberFormat.NumberDecimalSeparator);
      if (cultureInfo.NumberFormat.NumberDecimalSeparator != Workspace.Dot)
        s = s.Replace(Workspace.Dot, cultureInfo.NumberFormat.NumberDecimalSeparator);
      double num;
      // Unparsable or overflowing text becomes NaN instead of throwing, and callers check for NaN.
      try
      {
        num = System.Convert.ToDouble(s, cultureInfo);
      }
      catch (FormatException)
      {
        num = double.NaN;
      }
      catch (OverflowException)
      {
        num = double.NaN;
      }

      return num;
    }

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      if (values == null)
        return string.Empty;
      // Starting at 0.0 means all-negative inputs give "0", and an empty array also gives "0".
      var maximum = 0.0;
      for (var index = 0; index < values.Length; ++index)
      {
        double number;
        if (values[index] is DataCell dataCell)
        {
          number = dataCell.Value;
        }
        else
        {
          var type = values[index]?.GetType();
          if (type == typeof(double))
            number = (double) values[index];
          else if (type == typeof(string))
            number = ParseDouble((string) values[index]);
          else
            number = double.NaN;
        }

        // A single unreadable value blanks the whole result.
        if (double.IsNaN(number))
          return string.Empty;
        // With factor 1 and 3 digits, 1.23456 becomes 1.235; with a second value of 2.0 the output
        // is "2".
        number = Math.Round(number * dataFactor, decimalDigits);
        if (number > maximum)
          maximum = number;
      }

      return maximum.ToString(Culture.CurrentUICulture);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      var results = new double[targetTypes.Length];
      var objArray = new object[targetTypes.Length];
      for (var index = 0; index < targetTypes.Length; ++index)
      {
        // Every target gets the same parsed value, which is not rounded.
        if (value == null || value.GetType() != typeof(string))
          results[index] = (double) (DataCell) double.NaN;
        else
          results[index] = ParseDouble((string) value) * backFactor;
        objArray[index] = results[index];
      }

      return objArray;
    }
  }
}
