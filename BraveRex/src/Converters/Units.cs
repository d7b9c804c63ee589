using System;
using System.Reflection;

namespace BraveRex.Converters
{
    /// <summary>
    /// Unit conversions between the base units the data is kept in (metre, newton, pascal,
    /// radian) and the units that are shown. A converter names one of these methods by its name
    /// (DoubleDataToStringConverter.DataConverter, BackConverter) and calls it through Convert;
    /// the calculations call them on their values (value.ValueToMilli()).
    /// </summary>
    public static class Units
    {
        /// <summary>
        /// Converts the value with the conversion method that the name names, e.g. "ValueToMilli";
        /// a name that is no conversion gives NaN.
        /// </summary>
        public static double Convert(string conversion, double value)
        {
            MethodInfo method = string.IsNullOrEmpty(conversion) ? null
                : typeof(Units).GetMethod(conversion, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(double) }, null);
            if (method == null || method.ReturnType != typeof(double))
                return double.NaN;
            return (double)method.Invoke(null, new object[] { value });
        }

        public static double ValueToCenti(this double value) { return value * 1e2; }
        public static double CentiToValue(this double value) { return value / 1e2; }
        public static double ValueToMilli(this double value) { return value * 1e3; }
        public static double MilliToValue(this double value) { return value / 1e3; }
        public static double ValueToKilo(this double value) { return value / 1e3; }
        public static double KiloToValue(this double value) { return value * 1e3; }
        public static double ValueToMega(this double value) { return value / 1e6; }
        public static double MegaToValue(this double value) { return value * 1e6; }
        public static double ValueToGiga(this double value) { return value / 1e9; }
        public static double SquareMegaToValue(this double value) { return value * 1e12; }

        public static double ValueToSquareCenti(this double value) { return value * 1e4; }
        public static double ValueToSquareMilli(this double value) { return value * 1e6; }
        public static double SquareMilliToValue(this double value) { return value / 1e6; }
        public static double ValueToCubicCenti(this double value) { return value * 1e6; }
        public static double CubicCentiToValue(this double value) { return value / 1e6; }
        public static double ValueToCubicMilli(this double value) { return value * 1e9; }
        public static double CubicMilliToValue(this double value) { return value / 1e9; }
        public static double ValueToTetraCenti(this double value) { return value * 1e8; }

        public static double DegreeToRadian(this double value) { return value * Math.PI / 180.0; }

        // Imperial units: 1 in = 0.0254 m, 1 ft = 0.3048 m, 1 lb = 0.45359237 kg, 1 kip = 4448.2216 N.
        public static double InchToMeter(this double value) { return value * 0.0254; }
        public static double FootToMeter(this double value) { return value * 0.3048; }
        public static double PoundToKilogramm(this double value) { return value * 0.45359237; }
        public static double KipOnSquareInchToPascal(this double value) { return value * 4448.2216152605 / (0.0254 * 0.0254); }
        public static double KipOnCubicInchToNewtonOnCubicMeter(this double value) { return value * 4448.2216152605 / (0.0254 * 0.0254 * 0.0254); }
    }
}
