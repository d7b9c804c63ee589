/*
 * Wraps a WPF Point and records whether it has been reassigned. Setting Point raises a flag that
 * CheckWasMoved reports once and then clears, while equality and hashing follow the current
 * coordinates.
 */
namespace BraveRex.Controls.Primitives
{
    using System;
    using System.Windows;
    using BraveRex.Primitives;
    using netDxf.Entities;
    using netDxf;
    using netDxf.Tables;

    public class PinPoint : IEquatable<PinPoint>
    {
        private bool wasMoved;

        private Point point;

        private Point oldPoint;

        public Point Point
        {
            get { return point; }
            set 
            {
                // Any assignment counts as a move, even one that sets the same coordinates again.
                wasMoved = true;
                oldPoint = point;
                point = value; 
            }
        }

        public PinPoint(Point point)
        {
            oldPoint = this.point = point;
        }

        public bool CheckWasMoved()
        {
            var result = wasMoved;
            wasMoved = false;
            return result; 
        }

        public override int GetHashCode()
        {
            ulong hash = (ulong)Point.X.GetHashCode();
            hash <<= 32;
            // The uint cast stops a negative Y hash from sign-extending over the X bits held in
            // the upper half.
            hash |= (uint)(Point.Y).GetHashCode(); 
            return hash.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // The types must match exactly, so a subclass instance never equals a plain PinPoint.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            return Equals(obj as PinPoint);
        }

        public bool Equals(PinPoint other)
        {
            return other != null && Point.Equals(other.Point);
        }
    }
}
