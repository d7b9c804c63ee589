using System;
using System.Globalization;
using System.Windows;
using BraveRex.Converters;
using BraveRex.Data;
using Xunit;

namespace EC3.Tests.Reporting
{
    public class ConvertersTests
    {
        [Fact]
        public void ValueShownInTheConvertersUnitAndReadBack()
        {
            // An input page shows 0.0125 m in millimetres and reads what the user types back in
            // metres, with either decimal separator.
            DoubleDataToStringConverter converter = new DoubleDataToStringConverter("ValueToMilli", "MilliToValue");

            Assert.Contains((string)converter.Convert(new DataCell(0.0125)), new[] { "12.5", "12,5" });
            DataCell back = (DataCell)converter.ConvertBack("12,5", typeof(DataCell), null, CultureInfo.InvariantCulture);
            Assert.Equal(0.0125, back.Value, 9);
            Assert.Equal(0.0125, (double)converter.ConvertBack("12.5", typeof(string), null, CultureInfo.InvariantCulture), 9);
            // A page's length held as a double in metres takes the typed millimetres back as a number.
            Assert.Equal(0.0125, (double)converter.ConvertBack("12.5", typeof(double), null, CultureInfo.InvariantCulture), 9);
        }

        [Fact]
        public void TextThatIsNoDateIsNotReadBackAsToday()
        {
            // A date typed into a field bound through the converter is read back as that date;
            // text that is no date is refused, so the source keeps its date.
            DateTimeToStringConverter converter = new DateTimeToStringConverter();

            Assert.Equal(new DateTime(2024, 3, 15), converter.ConvertBack("2024-03-15", typeof(DateTime), null, CultureInfo.InvariantCulture));
            Assert.Same(DependencyProperty.UnsetValue, converter.ConvertBack("no date", typeof(DateTime), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void NameThatIsNoConversionKeepsTheFactor()
        {
            Assert.True(double.IsNaN(Units.Convert("NoSuchUnit", 1.0)));
            DoubleDataToStringConverter converter = new DoubleDataToStringConverter("NoSuchUnit");
            Assert.Equal(string.Empty, converter.DataConverter);
            Assert.Contains((string)converter.Convert(2.5), new[] { "2.5", "2,5" });
        }
    }
}
