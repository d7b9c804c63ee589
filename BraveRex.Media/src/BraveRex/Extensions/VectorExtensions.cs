using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace BraveRex.Extensions
{
    /// <summary>
    /// Defines some convenience extension methods for the <see cref="Vector"/> structure.
    /// </summary>
    public static class VectorExtensions
    {
        #region Round

        /// <summary>
        /// Rounds the X and Y part of this vector to the specified number of decimals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Round(this Vector vector, int decimals = 0)
        {
            // Math.Round rounds midpoints to even by default, so 2.5 becomes 2 and 3.5 becomes 4.
            // A decimals value outside 0..15 throws ArgumentOutOfRangeException.
            return new Vector(Math.Round(vector.X, decimals), Math.Round(vector.Y, decimals));
        }

        #endregion

        #region Lenghten

        /// <summary>
        /// Normalise this vector defined by the <see cref="Vector.X"/> and <see cref="Vector.Y"/> coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Normalise(this Vector vector)
        {
            return vector.Lenghten(1d);
        }

        /// <summary>
        /// Changes the length this vector defined by the <see cref="Vector.X"/> and <see cref="Vector.Y"/> coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Lenghten(this Vector vector, double length = 1d)
        {
            double currentLength = vector.Length;
            if (currentLength != 0d)
            {
                // The vector is scaled by the ratio of target to current length. (3, 4) has length
                // 5, and a target of 10 gives factor 2 and (6, 8). A negative length reverses the
                // direction.
                return vector * (length / currentLength);
            }
            // A zero vector is returned as it is, so Normalise of (0, 0) yields (0, 0) instead of
            // NaN components.
            return vector;
        }

        #endregion
    }
}
