/*
 * Orders KeyParametricFormat values by the longer of their up to two dimension vectors, shorter
 * first. Lengths are compared squared and rounded by MathExtensions.Round to
 * Constants.RoundFactor, and on a tie a format with both dimensions sorts before one with a single
 * dimension.
 */
namespace BraveRex.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BraveRex.Dimensions;
    using BraveRex.Figures;
    using BraveRex.Formatters;
    
    class KeyParametricFormatComparer : IComparer<KeyParametricFormat>
    {
        public int Compare(KeyParametricFormat x, KeyParametricFormat y)
        {
            if (x == null)
            {
                throw new ArgumentNullException();
            }
            if (y == null)
            {
                throw new ArgumentNullException();
            }
            if (x == y)
            {
                return 0;
            }

            // Example: x has squared lengths 9 and 16, so 16; y has only 25; the difference of -9
            // gives -1, and x sorts first.
            var difference = MathExtensions.Round(GetMaxLengthSquared(x) - GetMaxLengthSquared(y), Constants.RoundFactor);

            if (difference == 0)
            {
                var xHasBoth = x.GetFirstDimension() != null && x.GetSecondDimension() != null;
                var yHasBoth = y.GetFirstDimension() != null && y.GetSecondDimension() != null;
                if (xHasBoth == yHasBoth)
                {
                    return 0;
                }
                // Reached only when both rounded maxima match, so having both dimensions is what
                // decides the order here.
                return xHasBoth ? -1 : 1;
            }

            // Only the sign of the difference is returned, so small gaps of either sign
            // never become 0.
            return Math.Sign(difference);
        }

        private static double GetMaxLengthSquared(KeyParametricFormat format)
        {
            var hasFirst = format.GetFirstDimension() != null;
            var hasSecond = format.GetSecondDimension() != null;

            if (hasFirst && hasSecond)
            {
                return Math.Max(format.GetFirstDimension().Vector.LengthSquared, format.GetSecondDimension().Vector.LengthSquared);
            }
            if (hasFirst)
            {
                return format.GetFirstDimension().Vector.LengthSquared;
            }
            if (hasSecond)
            {
                return format.GetSecondDimension().Vector.LengthSquared;
            }

            // A format with neither dimension has no length to compare, so it is rejected instead
            // of being ordered.
            throw new ArgumentException();
        }
    }
}
