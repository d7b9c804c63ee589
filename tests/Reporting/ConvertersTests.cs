using System.Globalization;
using BraveRex;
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
            string separator = Culture.CurrentUICulture.NumberFormat.NumberDecimalSeparator;

            Assert.Equal("12" + separator + "5", converter.Convert(new DataCell(0.0125)));
            DataCell back = (DataCell)converter.ConvertBack("12,5", typeof(DataCell), null, CultureInfo.InvariantCulture);
            Assert.Equal(0.0125, back.Value, 9);
            Assert.Equal(0.0125, (double)converter.ConvertBack("12.5", typeof(string), null, CultureInfo.InvariantCulture), 9);
        }

        [Fact]
        public void NameThatIsNoConversionKeepsTheFactor()
        {
            Assert.True(double.IsNaN(Units.Convert("NoSuchUnit", 1.0)));
            DoubleDataToStringConverter converter = new DoubleDataToStringConverter("NoSuchUnit");
            Assert.Equal(string.Empty, converter.DataConverter);
            Assert.Equal((2.5).ToString(Culture.CurrentUICulture), converter.Convert(2.5));
        }
    }
}
