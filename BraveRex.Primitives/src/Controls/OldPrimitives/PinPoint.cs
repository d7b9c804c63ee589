/*
 * Wraps a movable point, keeps its previous position and flags moves until they are polled.
 * Equality and hashing follow the current coordinates.
 */
using System;
using System.Windows;
namespace BraveRex.Controls.OldPrimitives
{
	public class PinPoint : IEquatable<PinPoint>
	{
		private bool wasMoved;
		private Point point;
		private Point previousPoint;
		public Point Point
		{
			get
			{
				return point;
			}
			set
			{
				// Every assignment saves the old point and raises the flag, even when the value is
				// unchanged.
				previousPoint = point;
				point = value;
				wasMoved = true;
			}
		}
		public PinPoint(Point point)
		{
			previousPoint = (this.point = point);
		}
		public bool CheckWasMoved()
		{
			// Returns the flag and clears it, so each move is reported only once.
			bool result = wasMoved;
			wasMoved = false;
			return result;
		}
		public override int GetHashCode()
		{
			double coordinate = Point.X;
			ulong hash = (ulong)coordinate.GetHashCode();
			// The hash of X fills the upper 32 bits and the hash of Y the lower 32 before they are
			// folded back to an int.
			hash <<= 32;
			coordinate = Point.Y;
			hash |= (uint)coordinate.GetHashCode();
			return hash.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			if (GetType() != obj.GetType())
			{
				return false;
			}
			return Equals(obj as PinPoint);
		}
		public bool Equals(PinPoint other)
		{
			return !ReferenceEquals(other, null) && Point.Equals(other.Point);
		}
	}
}
