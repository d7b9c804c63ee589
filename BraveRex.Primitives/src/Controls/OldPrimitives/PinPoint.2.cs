/*
 * Wraps a Point with move tracking. Each assignment through Point keeps the prior value and raises
 * a flag that CheckWasMoved returns and then clears, so a caller sees each batch of moves once.
 * Equality and hashing use only the current coordinates.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace BraveRex.Controls.OldPrimitives {
    public class PinPoint : IEquatable<PinPoint> {
        private Boolean wasMoved;
        private Point point;
        private Point previousPoint;
        public Point Point//NODOC
        {
            get { return point; }
            set {
                // Assigning the same value still counts as a move, because the new point is never
                // compared with the old one.
                previousPoint = point;
                point = value;
                wasMoved = true;
            }
        }

        /// <summary>
        /// Initializes a new instance of the PinPoint class.
        /// </summary>
        /// <param name="point">Point to the pin.</param>
        public PinPoint(Point point) {//NODOC
            // Construction leaves the moved flag unset, so the first CheckWasMoved returns false.
            previousPoint = point;
            this.point = point;
        }
        public Boolean CheckWasMoved() {
            Boolean ret = wasMoved;
            wasMoved = false;
            return ret;
        }
        public override int GetHashCode() {//NODOC
            // Puts X's hash in the upper 32 bits and Y's in the lower 32; casting Y through uint
            // keeps a negative hash from sign-extending into X's half.
            ulong preHash = ((ulong)Point.X.GetHashCode()) << 32;//added gaps because lowest bits are the most efficient
            preHash |= ((uint)Point.Y.GetHashCode());
            return preHash.GetHashCode();
        }
        public override Boolean Equals(Object obj) {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The exact type check means a derived instance never equals a base PinPoint, even at
            // the same coordinates.
            if (this.GetType() != obj.GetType())
                return false;
            return Equals(obj as PinPoint);
        }
        public Boolean Equals(PinPoint other) {
            // Compares X and Y exactly, with no tolerance; the previous point and the moved flag
            // play no part.
            return other != null && this.Point.Equals(other.Point);
        }
    }
}
