/*
 * Extension methods that give the built-in numeric types and the WPF Vector, Point, Size and Rect
 * structs a fluent form of common math: thin wrappers over Math for ceiling, floor, rounding and
 * truncation, lower and upper bounds, clamping, rounding to a multiple of a factor, inclusive
 * range tests, NaN checks and defaults, tolerance-based comparisons, and lazy numeric sequences.
 * The methods keep no state and can be called in any order. The geometry overloads work component
 * by component through the scalar overloads. GreaterThan, LessThan and their "OrClose" forms all
 * defer to the double IsCloseTo. The parameterless RoundUp and RoundDown forms call their factor
 * overloads with a factor of 1.
 */
using System.Collections.Generic;
using System.Windows;
using System.Runtime.CompilerServices;

namespace System
{
    /// <summary>
    /// Declared in namespace System, so these extensions are in scope in any file that imports
    /// System, with no separate using directive. The methods are marked NoInlining, so the JIT
    /// keeps each one as a real call rather than folding it into the caller.
    /// </summary>
    public static class MathExtensions
    {
        // ===========================[ CEILING ]============================ //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Ceiling(this decimal value)
        {
            // Math.Ceiling returns the smallest integral value not less than value, so 1.2 gives 2
            // and -1.5 gives -1.
            return Math.Ceiling(value);
        }

        /// <summary>
        /// Same as the decimal form; NaN and infinities come back unchanged from Math.Ceiling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Ceiling(this double value)
        {
            return Math.Ceiling(value);
        }

        // ============================[ FLOOR ]============================= //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Floor(this decimal value)
        {
            // Math.Floor returns the largest integral value not greater than value, so 1.8 gives 1
            // and -1.5 gives -2.
            return Math.Floor(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Floor(this double value)
        {
            return Math.Floor(value);
        }

        // ===========================[ ATLEAST ]============================ //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte AtLeast(this byte a, byte b)
        {
            // Returns the larger of the two, so b acts as a lower bound: 3 with b = 5 gives 5, and
            // 8 with b = 5 stays 8.
            return Math.Max(a, b);
        }
        /// <summary>
        /// decimal has no NaN, so the result is always exactly one of the two inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal AtLeast(this decimal a, decimal b)
        {
            return Math.Max(a, b);
        }
        /// <summary>
        /// For doubles Math.Max returns NaN when either argument is NaN, so a NaN bound yields NaN
        /// rather than value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double AtLeast(this double a, double b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float AtLeast(this float a, float b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short AtLeast(this short a, short b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AtLeast(this int a, int b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long AtLeast(this long a, long b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static sbyte AtLeast(this sbyte a, sbyte b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ushort AtLeast(this ushort a, ushort b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint AtLeast(this uint a, uint b)
        {
            return Math.Max(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong AtLeast(this ulong a, ulong b)
        {
            return Math.Max(a, b);
        }
        /// <summary>
        /// Applies the bound to X and Y independently, so the result may mix components of both
        /// vectors: (1, 5) against (3, 2) gives (3, 5).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector AtLeast(this Vector a, Vector b)
        {
            return new Vector(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }
        /// <summary>
        /// Same per-axis lower bound with the two limits given as separate numbers, so (1, 5) with
        /// x = 3 and y = 6 gives (3, 6).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector AtLeast(this Vector a, double x, double y)
        {
            return new Vector(Math.Max(a.X, x), Math.Max(a.Y, y));
        }

        // ===========================[ ATMOST ]============================ //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte AtMost(this byte a, byte b)
        {
            // Returns the smaller of the two, so b acts as an upper bound: 8 with b = 5 gives 5,
            // and 3 with b = 5 stays 3.
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal AtMost(this decimal a, decimal b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double AtMost(this double a, double b)
        {
            // As with AtLeast, a NaN in either argument makes Math.Min return NaN.
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float AtMost(this float a, float b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short AtMost(this short a, short b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AtMost(this int a, int b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long AtMost(this long a, long b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static sbyte AtMost(this sbyte a, sbyte b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ushort AtMost(this ushort a, ushort b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint AtMost(this uint a, uint b)
        {
            return Math.Min(a, b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong AtMost(this ulong a, ulong b)
        {
            return Math.Min(a, b);
        }
        /// <summary>
        /// Per-axis upper bound: (1, 5) against (3, 2) gives (1, 2).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector AtMost(this Vector a, Vector b)
        {
            return new Vector(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector AtMost(this Vector a, double x, double y)
        {
            return new Vector(Math.Min(a.X, x), Math.Min(a.Y, y));
        }

        // ===========================[ CLAMP ]============================ //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte Clamp(this byte value, byte a, byte b)
        {
            // The bounds may be passed in either order; the comparison picks which one is lower.
            // With a = 20 and b = 5 the second branch runs: value 30 gives Min(Max(30, 5), 20) =
            // 20, value 1 gives 5, and value 10 stays 10. When a equals b the second branch also
            // runs and every value collapses to that bound.
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Clamp(this decimal value, decimal a, decimal b)
        {
            // Applies the upper bound before the lower one; for ordered bounds this gives the same
            // result as the Max-then-Min order used by the byte form.
            return (a < b)
                ? Math.Max(Math.Min(value, b), a)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Clamp(this double value, double a, double b)
        {
            // NaN in any argument gives NaN: a NaN value passes through Min and Max, and a NaN
            // bound makes a < b false, so the second branch feeds it to Max or Min.
            return (a < b)
                ? Math.Max(Math.Min(value, b), a)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float Clamp(this float value, float a, float b)
        {
            // NaN in any argument yields NaN here as well, through the float overloads of Math.Min
            // and Math.Max.
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short Clamp(this short value, short a, short b)
        {
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Clamp(this int value, int a, int b)
        {
            // Worked case with ordered bounds 0 and 5: value 7 gives Max(Min(7, 5), 0) = 5, and
            // value -3 gives Max(Min(-3, 5), 0) = 0.
            return (a < b)
                ? Math.Max(Math.Min(value, b), a)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long Clamp(this long value, long a, long b)
        {
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static sbyte Clamp(this sbyte value, sbyte a, sbyte b)
        {
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ushort Clamp(this ushort value, ushort a, ushort b)
        {
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint Clamp(this uint value, uint a, uint b)
        {
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong Clamp(this ulong value, ulong a, ulong b)
        {
            return (a < b)
                ? Math.Min(Math.Max(value, a), b)
                : Math.Min(Math.Max(value, b), a);
        }

        // ===========================[ ROUND ]============================ //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Round(this decimal value)
        {
            // Math.Round without a mode uses MidpointRounding.ToEven, so 2.5 gives 2 and 3.5 gives
            // 4; the mode overloads below can ask for AwayFromZero, which gives 3 and 4.
            return Math.Round(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(this double value)
        {
            return Math.Round(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Round(this decimal value, int decimals)
        {
            // decimals must lie from 0 to 28, or Math.Round throws ArgumentOutOfRangeException;
            // 2.345 rounded to 2 places gives 2.34 under the default ToEven rule.
            return Math.Round(value, decimals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Round(this decimal value, MidpointRounding mode)
        {
            // With AwayFromZero, 2.5 gives 3 and -2.5 gives -3; with ToEven, 2.5 gives 2.
            return Math.Round(value, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(this double value, int digits)
        {
            // For double, Math.Round accepts digits from 0 to 15 and throws
            // ArgumentOutOfRangeException otherwise.
            return Math.Round(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(this double value, MidpointRounding mode)
        {
            return Math.Round(value, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Round(this decimal value, int decimals, MidpointRounding mode)
        {
            // Combines both: 2.345 with 2 decimals and AwayFromZero gives 2.35.
            return Math.Round(value, decimals, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(this double value, int digits, MidpointRounding mode)
        {
            return Math.Round(value, digits, mode);
        }

        // =========================[ ROUND UP ]=========================== //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal RoundUp(this decimal value, decimal factor)
        {
            // Rounds toward positive infinity to a multiple of factor. C# % keeps the sign of the
            // dividend, which is why negative values take a separate branch. For 7 with factor 5
            // the remainder is 2 and the result 7 + (5 - 2) = 10; for -7 the remainder is -2 and
            // the result -7 - (-2) = -5. For 2.3 with factor 0.5 the remainder is 0.3 and the
            // result 2.5. Values already on a multiple, and zero, come back unchanged. A zero
            // factor throws DivideByZeroException.
            decimal remainder = value % factor;
            if (remainder != 0)
            {
                if (value >= 0)
                    return value + (factor - remainder);
                return value - remainder;
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double RoundUp(this double value, double factor)
        {
            // For doubles a zero factor does not throw: the remainder is NaN, which compares
            // unequal to 0, so NaN is returned.
            double remainder = value % factor;
            if (remainder != 0)
            {
                if (value >= 0)
                    return value + (factor - remainder);
                return value - remainder;
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float RoundUp(this float value, float factor)
        {
            float remainder = value % factor;
            if (remainder != 0)
            {
                if (value >= 0)
                    return value + (factor - remainder);
                return value - remainder;
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long RoundUp(this long value, long factor)
        {
            // Near long.MaxValue the addition can pass the top of the range; in an unchecked
            // context it wraps to a negative number.
            long remainder = value % factor;
            if (remainder != 0)
            {
                if (value >= 0)
                    return value + (factor - remainder);
                return value - remainder;
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RoundUp(this int value, int factor)
        {
            // Integer % with a zero factor throws DivideByZeroException.
            int remainder = value % factor;
            if (remainder != 0)
            {
                if (value >= 0)
                    return value + (factor - remainder);
                return value - remainder;
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short RoundUp(this short value, short factor)
        {
            // short arithmetic is promoted to int, hence the int remainder and the casts back. A
            // result above short.MaxValue is truncated by the cast: 32767 with factor 10 computes
            // 32770, which the cast turns into -32766 in an unchecked context.
            int remainder = value % factor;
            if (remainder != 0)
            {
                if (value >= 0)
                    return (short)(value + (factor - remainder));
                return (short)(value - remainder);
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte RoundUp(this byte value, byte factor)
        {
            // A byte is never negative, so only the upward branch exists. 250 with factor 7 has
            // remainder 5 and gives 252; 255 with factor 10 computes 260, which the byte cast
            // turns into 4 in an unchecked context.
            int remainder = value % factor;
            if (remainder != 0)
                return (byte)(value + (factor - remainder));
            return value;
        }

        /// <summary>
        /// With factor 1 this matches Ceiling: 2.1 gives 3 and -2.1 gives -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal RoundUp(this decimal value) { return value.RoundUp(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double RoundUp(this double value) { return value.RoundUp(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float RoundUp(this float value) { return value.RoundUp(1); }

        /// <summary>
        /// Every integer is a multiple of 1, so the remainder is 0 and this and the int, short and
        /// byte forms below return value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long RoundUp(this long value) { return value.RoundUp(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RoundUp(this int value) { return value.RoundUp(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short RoundUp(this short value) { return value.RoundUp(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte RoundUp(this byte value) { return value.RoundUp(1); }

        // ========================[ ROUND DOWN ]========================== //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal RoundDown(this decimal value, decimal factor)
        {
            // Rounds toward negative infinity to a multiple of factor. For 7 with factor 5 the
            // remainder 2 is subtracted, giving 5; for -7 the remainder is -2 and the result is -7
            // - (5 + (-2)) = -10. Zero has remainder 0 and returns before the sign test, so using
            // > here rather than >= makes no difference.
            decimal remainder = value % factor;
            if (remainder != 0)
            {
                if (value > 0)
                    return value - remainder;
                return value - (factor + remainder);
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double RoundDown(this double value, double factor)
        {
            // A zero factor yields NaN here too, through the NaN remainder.
            double remainder = value % factor;
            if (remainder != 0)
            {
                if (value > 0)
                    return value - remainder;
                return value - (factor + remainder);
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float RoundDown(this float value, float factor)
        {
            float remainder = value % factor;
            if (remainder != 0)
            {
                if (value > 0)
                    return value - remainder;
                return value - (factor + remainder);
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long RoundDown(this long value, long factor)
        {
            // Near long.MinValue the subtraction can pass the bottom of the range and, unchecked,
            // wrap to a large positive number.
            long remainder = value % factor;
            if (remainder != 0)
            {
                if (value > 0)
                    return value - remainder;
                return value - (factor + remainder);
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RoundDown(this int value, int factor)
        {
            int remainder = value % factor;
            if (remainder != 0)
            {
                if (value > 0)
                    return value - remainder;
                return value - (factor + remainder);
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short RoundDown(this short value, short factor)
        {
            // Promoted to int as in RoundUp: -32768 with factor 10 has remainder -8 and computes
            // -32770, which the short cast turns into 32766 in an unchecked context.
            int remainder = value % factor;
            if (remainder != 0)
            {
                if (value > 0)
                    return (short)(value - remainder);
                return (short)(value - (factor + remainder));
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte RoundDown(this byte value, byte factor)
        {
            // The result is never above value, so the byte cast cannot wrap: 255 with factor 10
            // gives 250. A zero factor throws DivideByZeroException.
            return (byte)(value - (value % factor)); //can't be negative
        }

        /// <summary>
        /// With factor 1 this matches Floor: 2.9 gives 2 and -2.1 gives -3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal RoundDown(this decimal value) { return value.RoundDown(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double RoundDown(this double value) { return value.RoundDown(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float RoundDown(this float value) { return value.RoundDown(1); }

        /// <summary>
        /// As with RoundUp, the integer forms return value unchanged for factor 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long RoundDown(this long value) { return value.RoundDown(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RoundDown(this int value) { return value.RoundDown(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short RoundDown(this short value) { return value.RoundDown(1); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte RoundDown(this byte value) { return value.RoundDown(1); }

        // ====================[ TRUNCATE ]===================== //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Truncate(this decimal value)
        {
            // Drops the fraction toward zero, so -2.7 gives -2 where RoundDown gives -3, and 2.7
            // gives 2.
            return Math.Truncate(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Truncate(this double value)
        {
            return Math.Truncate(value);
        }

        // =======================[ IS BETWEEN ]======================== //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(this decimal value, decimal a, decimal b)
        {
            // Inclusive test with bounds in either order. Each inner if returns the same condition
            // it just tested, so a branch returns true when the value is inside and otherwise
            // falls through to false. When a equals b only that exact value passes.
            if (a < b)
            {
                if ((a <= value) && (value <= b))
                    return (a <= value) && (value <= b);
            }
            else
            {
                if ((b <= value) && (value <= a))
                    return (b <= value) && (value <= a);
            }
            return false;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(this double value, double a, double b)
        {
            // Any NaN argument gives false, since every comparison with NaN is false and a NaN
            // bound sends control to the second branch.
            if (a < b)
                return ((a <= value) && (value <= b));

            return ((b <= value) && (value <= a));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(this float value, float a, float b)
        {
            if (a < b)
                return ((a <= value) && (value <= b));

            return ((b <= value) && (value <= a));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(this long value, long a, long b)
        {
            // Worked case with reversed bounds: value 5 with a = 10 and b = 1 takes the second
            // branch, where 5 >= 1 and 5 <= 10, so true; the bounds themselves are included.
            if (a < b)
                return ((value >= a) && (value <= b));

            return ((value >= b) && (value <= a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(this int value, int a, int b)
        {
            if (a < b)
                return ((value >= a) && (value <= b));

            return ((value >= b) && (value <= a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(this short value, short a, short b)
        {
            if (a < b)
                return ((value >= a) && (value <= b));

            return ((value >= b) && (value <= a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(this byte value, byte a, byte b)
        {
            if (a < b)
                return ((value >= a) && (value <= b));

            return ((value >= b) && (value <= a));
        }

        // =========================[ ISNAN ]=========================== //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNaN(this double value)
        {
            // Used by HasNaN and GetValueOrDefault below.
            return double.IsNaN(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNaN(this float value)
        {
            return float.IsNaN(value);
        }
        
        // =========================[ IS ZERO ]=========================== //
        
        /// <summary>
        /// Determines if the value of this is considered equal to 0, considering accuracy limitations.
        /// </summary>
        /// <returns>True if equal to zero (or as close as can be represented), false otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsZero(this double value)
        {
            // double.Epsilon is the smallest positive double, about 4.94e-324, so the test passes
            // only for 0 and -0; a tiny result such as 1e-300 is not treated as zero. NaN gives
            // false.
            return Math.Abs(value) < double.Epsilon;
        }

        /// <summary>
        /// Determines if the value of this is considered equal to 0, considering accuracy limitations.
        /// </summary>
        /// <returns>True if equal to zero (or as close as can be represented), false otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsZero(this float value)
        {
            // float.Epsilon is about 1.4e-45, so here too only positive and negative zero pass.
            return Math.Abs(value) < float.Epsilon;
        }

        // =========================[ IS ONE ]=========================== //
        
        /// <summary>
        /// Determines if the value of this is considered equal to 1, considering accuracy limitations.
        /// </summary>
        /// <returns>True if equal to one (or as close as can be represented), false otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsOne(this double value)
        {
            // value - 1 is zero only when value is exactly 1, and the doubles next to 1 lie at
            // least about 1.1e-16 away, far above double.Epsilon, so only exactly 1 passes.
            return Math.Abs(value - 1) < double.Epsilon;
        }

        /// <summary>
        /// Determines if the value of this is considered equal to 1, considering accuracy limitations.
        /// </summary>
        /// <returns>True if equal to one (or as close as can be represented), false otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsOne(this float value)
        {
            // The same holds for float, whose neighbours of 1 lie about 6e-8 or more away.
            return Math.Abs(value - 1f) < float.Epsilon;
        }

        // ========================[ HAS NANS ]=========================== //

        /// <summary>
        /// Checks if any compenent of the rect is NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasNaN(this Rect value)
        {
            // Rect.Empty stores infinities, not NaN, in its fields, so an empty rect reports false
            // here.
            return value.X.IsNaN() || value.Width.IsNaN()
                || value.Y.IsNaN() || value.Height.IsNaN();
        }

        // ==========================[ ISCLOSE ]=========================== //
        /// <summary>
        /// Determines if this value is within a certain range of the passed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCloseTo(this double value, double otherValue)
        {
            //Using an explicit comparison takes care of equal non-zeros, and of equal infinites
            bool ret;
            if (value == otherValue)
                ret = true;
            else
            {
                // The tolerance grows with the size of both operands, plus a fixed 10 so it is not
                // zero when both operands are zero. Example: comparing 1 with 2 gives delta = 13 *
                // 2.2204460492503131e-016, the machine epsilon of double.
                double delta = (Math.Abs(value) + Math.Abs(otherValue) + 10) * 2.2204460492503131e-016;
                double diff = value - otherValue;
                // Strict comparisons against a tolerance relative to the operands: 1 against 1 +
                // 2e-15 has delta 12 × 2.22e-16 ≈ 2.66e-15, so they are close, while 1e6 against
                // 1e6 + 1e-9 has delta ≈ 4.4e-10 and is not. NaN on either side makes delta and
                // diff NaN, so the result is false. A finite value against an infinity gives an
                // infinite diff and delta, and is also false.
                ret = (-delta < diff) && (diff < delta);
            }
            return ret;
        }

        /// <summary>
        /// Determines if this value is within a certain range of the passed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCloseTo(this float value, float otherValue)
        {
            //Using an explicit comparison takes care of equal non-zeros, and of equal infinites
            bool ret;
            if (value == otherValue)
                ret = true;
            else
            {
                // The machine epsilon of float, 1.192092896e-07, as the double overload uses
                // that of double.
                float delta = (Math.Abs(value) + Math.Abs(otherValue) + 10) * 1.192092896e-07F;
                float diff = value - otherValue;
                // For values near 100 the tolerance is 210 × 1.19e-7 ≈ 2.5e-5, so 100 against
                // 100.0001 is not close.
                ret = (-delta < diff) && (diff < delta);
            }

            return ret;
        }

        /// <summary>
        /// Determines if this point is close to the specified point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCloseTo(this Point value, Point otherValue)
        {
            // Each axis is tested with its own relative tolerance, so a large X does not widen the
            // tolerance on Y.
            return value.X.IsCloseTo(otherValue.X)
                && value.Y.IsCloseTo(otherValue.Y);
        }

        /// <summary>
        /// Determines if this vector is close to the specified vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCloseTo(this Vector value, Vector otherValue)
        {
            return value.X.IsCloseTo(otherValue.X) && value.Y.IsCloseTo(otherValue.Y);
        }

        /// <summary>
        /// Determines if this size is close to the specified size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCloseTo(this Size value, Size otherValue)
        {
            // Size.Empty holds negative infinity in both dimensions, and equal infinities pass the
            // exact-equality test in IsCloseTo, so two empty sizes count as close.
            return value.Width.IsCloseTo(otherValue.Width)
                && value.Height.IsCloseTo(otherValue.Height);
        }

        /// <summary>
        /// Determines if this rectangle is close to the specified rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCloseTo(this Rect value, Rect otherValue)
        {
            // Two empty rects are reported close at once. Otherwise all four fields must be close,
            // so an empty rect, whose fields are infinite, is not close to any finite one.
            return (value.IsEmpty && otherValue.IsEmpty)
                || (value.X.IsCloseTo(otherValue.X)
                    && value.Y.IsCloseTo(otherValue.Y)
                    && value.Width.IsCloseTo(otherValue.Width)
                    && value.Height.IsCloseTo(otherValue.Height));
        }

        /// <summary>
        /// Determines if this value is greater than a specified value, up to some rounding error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GreaterThan(this double value, double otherValue)
        {
            // True only when greater by more than the tolerance: 1 + 1e-15 against 1 is greater
            // but close, so false. NaN on either side gives false.
            return (value > otherValue) && (!value.IsCloseTo(otherValue));
        }

        /// <summary>
        /// Determines if this value is greater than or close to a specified value, within a range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GreaterThanOrClose(this double value, double otherValue)
        {
            // Also accepts values just below: 1 - 1e-15 against 1 is close, so true.
            return (value > otherValue) || (value.IsCloseTo(otherValue));
        }

        /// <summary>
        /// Determines if this value is less than a specified value, up to some rounding error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LessThan(this double value, double otherValue)
        {
            // Mirror of GreaterThan: 1 - 1e-15 against 1 is less but close, so false.
            return (value < otherValue) && (!value.IsCloseTo(otherValue));
        }

        /// <summary>
        /// Determines if this value is less than or close to a specified value, within a range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LessThanOrClose(this double value, double otherValue)
        {
            // Values slightly above otherValue, within the IsCloseTo tolerance, also pass.
            return (value < otherValue) || (value.IsCloseTo(otherValue));
        }

        // GetValueOrDefault will return 0 if the value is NaN.  Use this with caution -
        // 0 and NaN are not the same thing!
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetValueOrDefault(this double value)
        {
            return (value.IsNaN()) ? 0 : value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetValueOrDefault(this double value, double defaultValue)
        {
            // Only NaN is replaced; infinities pass through unchanged.
            return (value.IsNaN()) ? defaultValue : value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float GetValueOrDefault(this float value)
        {
            return (value.IsNaN()) ? 0 : value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float GetValueOrDefault(this float value, float defaultValue)
        {
            return (value.IsNaN()) ? defaultValue : value;
        }

        // ===================[ TO (rangeOps) ]===================== //

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<decimal> To(this decimal start, decimal bound)
        {
            // Steps by 1 from start toward bound, choosing the direction once from start <= bound,
            // and stops before reaching bound. 0 to 3 yields 0, 1, 2; 3 to 0 yields 3, 2, 1; equal
            // start and bound yield nothing. As an iterator, nothing runs until the sequence is
            // enumerated. A fractional start keeps its fraction: 0.5 to 2 yields 0.5 and 1.5.
            for (decimal i = start, n = (start <= bound) ? 1 : -1; (n > 0) ? i < bound : i > bound; i += n) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<decimal> To(this decimal start, decimal bound, decimal step)
        {
            // Counts upward only: when start is not below bound nothing is yielded, and a step of
            // zero or less with start below bound never meets the exit condition, so the sequence
            // does not end on its own.
            for (decimal i = start; i < bound; i += step) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<double> To(this double start, double bound)
        {
            for (double i = start, n = (start <= bound) ? 1 : -1; (n > 0) ? i < bound : i > bound; i += n) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<double> To(this double start, double bound, double step)
        {
            // Repeated double addition collects rounding error, so the count can differ from
            // (bound - start) / step: from 0 to 1 with step 0.1 the tenth sum is
            // 0.9999999999999999, which is below 1 and is yielded as an eleventh value.
            for (double i = start; i < bound; i += step) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<float> To(this float start, float bound)
        {
            for (float i = start, n = (start <= bound) ? 1 : -1; (n > 0) ? i < bound : i > bound; i += n) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<float> To(this float start, float bound, float step)
        {
            // The same accumulation applies to float, with larger error per step.
            for (float i = start; i < bound; i += step) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<long> To(this long start, long bound)
        {
            // Since i stops at bound, neither direction goes past the range of long, even with
            // long.MaxValue or long.MinValue as bound.
            for (long i = start, n = (start <= bound) ? 1 : -1; (n > 0) ? i < bound : i > bound; i += n) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<long> To(this long start, long bound, long step)
        {
            // A step that carries i past long.MaxValue wraps to a negative value in an unchecked
            // context, which is still below bound, so iteration carries on from there.
            for (long i = start; i < bound; i += step) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<int> To(this int start, int bound)
        {
            for (int i = start, n = (start <= bound) ? 1 : -1; (n > 0) ? i < bound : i > bound; i += n) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<int> To(this int start, int bound, int step)
        {
            // 0 to 10 with step 3 yields 0, 3, 6, 9; bound itself is excluded even when a step
            // lands on it, so 0 to 9 with step 3 yields 0, 3, 6.
            for (int i = start; i < bound; i += step) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<short> To(this short start, short bound)
        {
            // The direction is cast to short because the conditional yields an int; i += n
            // converts the sum back to short implicitly.
            for (short i = start, n = (short)((start <= bound) ? 1 : -1); (n > 0) ? i < bound : i > bound; i += n) yield return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<short> To(this short start, short bound, short step)
        {
            // Compound += converts the promoted int sum back to short; near short.MaxValue the sum
            // wraps in an unchecked context and iteration continues.
            for (short i = start; i < bound; i += step) yield return i;
        }
    }
}
