/*
 * Wraps a point that remembers its previous value and flags each assignment, so callers can poll
 * once for movement; equality and hashing follow the current coordinates.
 */
using System;
using System.Windows;

namespace BraveRex.Controls.Primitives
{
    public class PinPoint : IEquatable<PinPoint>
    {
		public PinPoint(Point point)
        {
		    this.point = point;
		    previousPoint = point;
		}

        public Point Point
        {
            get { return point; }
            // Every assignment sets the moved flag, even when the new value equals the old one.
            set
            {
                previousPoint = point;
                point = value;
                wasMoved = true;
            }
        }

        private bool wasMoved;
		private Point point;
		private Point previousPoint;

		/// <summary>
		/// Returns the flag and clears it, so a second call returns false until the point is
		/// assigned again.
		/// </summary>
		public bool CheckWasMoved()
        {
            var ret = wasMoved;
            wasMoved = false;

            return ret;
        }

        public override int GetHashCode()
        {
            ulong ret = 0;
            Point p;

            p = Point;
            // The X hash fills the high 32 bits; the uint cast keeps a negative Y hash from
            // sign-extending over them.
            ret = (ulong) p.X.GetHashCode();
            ret <<= 32;
            ret |= (uint) Point.Y.GetHashCode();

            return ret.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so a subclass instance never equals a base
            // PinPoint.
            return ReferenceEquals(obj, null) ? false : ReferenceEquals(this, obj) ? true : GetType() != obj.GetType() ? false : Equals(obj as PinPoint);
        }

        public bool Equals(PinPoint other)
        {
            return other != null && Point.Equals(other.Point);
        }
    }
}
