using System.Runtime.CompilerServices;

namespace System.Windows
{
    /// <summary>
    /// Defines some convenience extension methods for the <see cref="Rect"/> structure.
    /// </summary>
    public static class RectExtensions
    {
        #region GetCenter

        /// <summary>
        /// Returns the center point of this rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetCenter(this Rect rect)
        {
            // The centre is the origin plus half of each extent. For X = 10 and Width = 4, the
            // centre X is 12. An infinite width or height gives an infinite centre coordinate.
            return new Point(rect.X + rect.Width / 2d, rect.Y + rect.Height / 2d);
        }

        #endregion

        #region IsDefined

        /// <summary>
        /// Returns a boolean indicating whether this instance defines a rectangle. A rectangle is defined if
        /// its width and height are nonnegative, its left and top coordinates are less than
        /// <see cref="double.PositiveInfinity"/>, and a coordinate equal to <see cref="double.NegativeInfinity"/>
        /// comes with an infinite extent in that direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDefined(this Rect rect)
        {
            // Rect.Empty has negative infinite width and height, so it never counts as defined.
            return
                rect.Width >= 0d &&
                rect.Height >= 0d &&
                rect.Top < double.PositiveInfinity &&
                rect.Left < double.PositiveInfinity &&
                (rect.Top > double.NegativeInfinity || rect.Height == double.PositiveInfinity) &&
                (rect.Left > double.NegativeInfinity || rect.Width == double.PositiveInfinity);
        }

        #endregion

        #region Intersects

        /// <summary>
        /// Returns true if the given rectangle <paramref name="rect"/> intersects this rectangle, otherwise
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Intersects(this Rect self, Rect rect)
        {
            // checks each side to see if the rectangles intersect
            if (self.IsEmpty || rect.IsEmpty)
            {
                return false;
            }
            // A rect with unbounded width is treated as reaching past self.Left, so only a finite
            // right edge can rule it out.
            if (rect.Width != double.PositiveInfinity &&
                rect.Right < self.Left)
            {
                return false;
            }
            // Only a finite self height can place self wholly above rect.
            if (self.Height != double.PositiveInfinity &&
                self.Bottom < rect.Top)
            {
                return false;
            }
            // The same check as above, with the roles of the two rectangles swapped, for self's
            // right edge.
            if (self.Width != double.PositiveInfinity &&
                self.Right < rect.Left)
            { 
                return false;
            }
            if (rect.Height == double.PositiveInfinity)
            {
                return true;
            }
            // The comparison uses >=, so rectangles whose edges only touch still count as
            // intersecting.
            return rect.Bottom >= self.Top;
        }

        #endregion Intersects
    }
}
