/*
 * Builds a cross-shaped marker at a point: one line along a dimension segment's direction and a
 * shorter crossing line, both held in one GeometryGroup made in the constructor. Callers set the
 * position and one or two segments, then call Update to place the lines at once or Animate to move
 * them over a duration. Both methods read the first segment if it is set, else the second, and do
 * nothing with neither. Markers compare by position and by their unordered pair of segments.
 */
using System.Windows.Media;
using IDimensionSegment = BraveRex.Controls.Primitives.IDimensionSegment;
using System.Windows;
using System;
using BraveRex.Extensions;

namespace BraveRex.Controls.Viewers.Markers
{
	internal class CrossMarker : IEquatable<CrossMarker>
	{
		/// <summary>
		/// Used only to rotate the cross line's endpoints about the center; it is never added to
		/// the geometry.
		/// </summary>
		private readonly RotateTransform rotateTransform;
		private readonly LineGeometry axisLine;
		private readonly LineGeometry crossLine;
		/// <summary>
		/// Fixed (1,1) direction; the cross line's angle is measured from the segment direction to
		/// this vector.
		/// </summary>
		private readonly Vector referenceVector;
		private Point position;
		private IDimensionSegment firstSegment;
		private IDimensionSegment secondSegment;
		/// <summary>
		/// Holds the group of both lines, so later changes to the lines show through the geometry
		/// callers already hold.
		/// </summary>
		private Geometry geometry;

		public Point GetPosition()
		{
			return position;
		}

		public void SetPosition(Point value)
		{
			position = value;
		}

		internal IDimensionSegment GetFirstSegment()
		{
			return firstSegment;
		}

		internal void SetFirstSegment(IDimensionSegment value)
		{
			firstSegment = value;
		}

		internal IDimensionSegment GetSecondSegment()
		{
			return secondSegment;
		}

		internal void SetSecondSegment(IDimensionSegment value)
		{
			secondSegment = value;
		}

		internal Geometry GetGeometry()
		{
			return geometry;
		}

		private void SetGeometry(Geometry value)
		{
			geometry = value;
		}

		public CrossMarker(Point position, double size = 3.0)
		{
			rotateTransform = new RotateTransform();
			GeometryGroup geometryGroup = new GeometryGroup();
			axisLine = new LineGeometry();
			crossLine = new LineGeometry();
			referenceVector = new Vector(1.0, 1.0);
			geometryGroup.Children.Add(axisLine);
			geometryGroup.Children.Add(crossLine);
			SetPosition(position);
			SetGeometry(geometryGroup);
		}

		public void Update(double size)
		{
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(16))
			{
				return;
			}
			Vector orientation;
			if (GetFirstSegment() != null)
			{
				orientation = GetFirstSegment().Orientation;
			}
			else if (GetSecondSegment() != null)
			{
				orientation = GetSecondSegment().Orientation;
			}
			else
			{
				return;
			}
			Point center = GetPosition();
			// Orientation is used as given, so its length scales the axis line; orientation (1,0),
			// size 4 and center (10,10) give (6,10) to (14,10).
			axisLine.StartPoint = center - orientation * size;
			axisLine.EndPoint = center + orientation * size;
			rotateTransform.CenterX = center.X;
			rotateTransform.CenterY = center.Y;
			// The cross line starts as a vertical segment of length size through the center and is
			// turned by this angle; for orientation (1,0) the angle to (1,1) is 45 degrees.
			rotateTransform.Angle = Vector.AngleBetween(orientation, referenceVector);
			crossLine.StartPoint = rotateTransform.Transform(new Point(center.X, center.Y - size / 2));
			crossLine.EndPoint = rotateTransform.Transform(new Point(center.X, center.Y + size / 2));
		}

		public void Animate(Duration duration, double size)
		{
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(20))
			{
				return;
			}
			Vector direction;
			if (GetFirstSegment() != null)
			{
				// Unlike Update, this reads the segment's Vector and passes it through Normalise
				// before scaling by size.
				direction = VectorExtensions.Normalise(GetFirstSegment().Vector);
			}
			else if (GetSecondSegment() != null)
			{
				direction = VectorExtensions.Normalise(GetSecondSegment().Vector);
			}
			else
			{
				return;
			}
			Point center = GetPosition();
			GeometryAnimationExtensions.Edit(axisLine, center - direction * size, center + direction * size, duration, null);
			rotateTransform.CenterX = center.X;
			rotateTransform.CenterY = center.Y;
			rotateTransform.Angle = Vector.AngleBetween(direction, referenceVector);
			GeometryAnimationExtensions.Edit(crossLine, rotateTransform.Transform(new Point(center.X, center.Y - size / 2)), rotateTransform.Transform(new Point(center.X, center.Y + size / 2)), duration, null);
		}

		public override bool Equals(object obj)
		{
			// The exact type check makes instances of different runtime types unequal even with
			// the same values.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			return Equals(obj as CrossMarker);
		}

		public bool Equals(CrossMarker other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Equality compares the position and the segments themselves, so markers at one position
			// with the same pair of segments match whichever slot each segment sits in.
			return HaveEqualValues(this, other);
		}

		private static bool HaveEqualValues(CrossMarker left, CrossMarker right)
		{
			// Positions compare exactly, so tiny floating-point differences make markers unequal.
			return left.GetPosition() == right.GetPosition()
				&& ((object.Equals(left.GetFirstSegment(), right.GetFirstSegment()) && object.Equals(left.GetSecondSegment(), right.GetSecondSegment()))
				|| (object.Equals(left.GetFirstSegment(), right.GetSecondSegment()) && object.Equals(left.GetSecondSegment(), right.GetFirstSegment())));
		}

		public static bool AreEqual(CrossMarker left, CrossMarker right)
		{
			// Two null references pass here and count as equal.
			if (ReferenceEquals(left, right))
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			if ((object)right == null)
			{
				return false;
			}
			return HaveEqualValues(left, right);
		}

		public static bool operator ==(CrossMarker left, CrossMarker right)
		{
			return AreEqual(left, right);
		}

		public static bool operator !=(CrossMarker left, CrossMarker right)
		{
			return !AreEqual(left, right);
		}

		public override int GetHashCode()
		{
			// XOR ignores slot order, matching the swapped-slot equality; position is left out, so
			// markers differing only in position share a hash, and one segment in both slots gives
			// 0.
			var hash = 0;
			if (GetFirstSegment() != null)
			{
				hash ^= GetFirstSegment().GetHashCode();
			}
			if (GetSecondSegment() != null)
			{
				hash ^= GetSecondSegment().GetHashCode();
			}
			return hash;
		}
	}
}
