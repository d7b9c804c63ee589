using System;
using System.Reflection;

namespace BraveRex.Converters
{
    /// <summary>
    /// Unit conversions between the base units the data is kept in (metre, newton, pascal,
    /// radian) and the units that are shown. A converter names one of these methods by its name
    /// (DoubleDataToStringConverter.DataConverter, BackConverter) and calls it through Convert.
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

        public static double ValueToCenti(double value) { return value * 1e2; }
        public static double CentiToValue(double value) { return value / 1e2; }
        public static double ValueToMilli(double value) { return value * 1e3; }
        public static double MilliToValue(double value) { return value / 1e3; }
        public static double ValueToKilo(double value) { return value / 1e3; }
        public static double KiloToValue(double value) { return value * 1e3; }
        public static double ValueToMega(double value) { return value / 1e6; }
        public static double MegaToValue(double value) { return value * 1e6; }
        public static double ValueToGiga(double value) { return value / 1e9; }
        public static double SquareMegaToValue(double value) { return value * 1e12; }

        public static double ValueToSquareCenti(double value) { return value * 1e4; }
        public static double ValueToSquareMilli(double value) { return value * 1e6; }
        public static double SquareMilliToValue(double value) { return value / 1e6; }
        public static double ValueToCubicCenti(double value) { return value * 1e6; }
        public static double CubicCentiToValue(double value) { return value / 1e6; }
        public static double ValueToCubicMilli(double value) { return value * 1e9; }
        public static double CubicMilliToValue(double value) { return value / 1e9; }
        public static double ValueToTetraCenti(double value) { return value * 1e8; }

        public static double DegreeToRadian(double value) { return value * Math.PI / 180.0; }

        // Imperial units: 1 in = 0.0254 m, 1 ft = 0.3048 m, 1 lb = 0.45359237 kg, 1 kip = 4448.2216 N.
        public static double InchToMeter(double value) { return value * 0.0254; }
        public static double FootToMeter(double value) { return value * 0.3048; }
        public static double PoundToKilogramm(double value) { return value * 0.45359237; }
        public static double KipOnSquareInchToPascal(double value) { return value * 4448.2216152605 / (0.0254 * 0.0254); }
        public static double KipOnCubicInchToNewtonOnCubicMeter(double value) { return value * 4448.2216152605 / (0.0254 * 0.0254 * 0.0254); }
    }
}
