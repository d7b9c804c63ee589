/*
 * Draws a small marker at a point as two crossing line segments: one along the direction of an
 * attached segment, and a shorter one turned against it. Primary is used first, and Secondary only
 * when Primary is null; with neither set, Update and Animate leave the lines as they are. Update
 * sets the line endpoints at once, while Animate passes the new endpoints and a duration to the
 * Edit extension. Both lines sit in one GeometryGroup exposed as Geometry, so callers keep one
 * object while the marker is redrawn. Two markers are equal when they hold the same pair of
 * segments, in either slot.
 */
using BraveRex.Extensions;
using IDimensionSegment = BraveRex.Controls.Primitives.IDimensionSegment;
using System;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Viewers.Markers
{
    internal class PointMarker : IEquatable<PointMarker>
    {
        /// <summary>
        /// Used only to compute the cross line's endpoints; it is never added to the geometry
        /// group.
        /// </summary>
        private readonly RotateTransform rotation;

        private readonly LineGeometry mainLine;

        private readonly LineGeometry crossLine;

        private readonly Vector reference;

        public Point Position { get; set; }

        internal IDimensionSegment Primary { get; set; }

        internal IDimensionSegment Secondary { get; set; }

        internal Geometry Geometry { get; private set; }

        public PointMarker(Point position, double size = 3.0)
        {
            rotation = new RotateTransform();
            mainLine = new LineGeometry();
            crossLine = new LineGeometry();
            reference = new Vector(1.0, 1.0);
            // Both lines start empty and get endpoints only from Update or Animate.
            GeometryGroup group = new GeometryGroup();
            group.Children.Add(mainLine);
            group.Children.Add(crossLine);
            Geometry = group;
            Position = position;
        }

        public void Update(double size)
        {
            Vector orientation;
            if (Primary != null)
                orientation = Primary.Orientation;
            else if (Secondary != null)
                orientation = Secondary.Orientation;
            else
                return;

            // The main line is centred on Position and spans twice the orientation times size.
            mainLine.StartPoint = Position - orientation * size;
            mainLine.EndPoint = Position + orientation * size;
            rotation.CenterX = Position.X;
            rotation.CenterY = Position.Y;
            // Vector.AngleBetween gives degrees from orientation to the (1,1) reference. For
            // orientation (1,1) the angle is 0 and the cross line stays vertical; for (1,0) it is
            // 45.
            rotation.Angle = Vector.AngleBetween(orientation, reference);
            // A vertical segment of length size, centred on Position, is rotated about Position.
            // For example, with Position (10,10) and size 3 it runs from (10,8.5) to (10,11.5)
            // before rotation.
            crossLine.StartPoint = rotation.Transform(new Point(Position.X, Position.Y - size / 2.0));
            crossLine.EndPoint = rotation.Transform(new Point(Position.X, Position.Y + size / 2.0));
        }

        public void Animate(Duration duration, double size)
        {
            Vector direction;
            // Uses the segment's Vector passed through Normalise, where Update uses Orientation
            // directly.
            if (Primary != null)
                direction = Primary.Vector.Normalise();
            else if (Secondary != null)
                direction = Secondary.Vector.Normalise();
            else
                return;

            mainLine.Edit(Position - direction * size, Position + direction * size, duration, null);
            rotation.CenterX = Position.X;
            rotation.CenterY = Position.Y;
            rotation.Angle = Vector.AngleBetween(direction, reference);
            Point start = rotation.Transform(new Point(Position.X, Position.Y - size / 2.0));
            Point end = rotation.Transform(new Point(Position.X, Position.Y + size / 2.0));
            crossLine.Edit(start, end, duration, null);
        }

        public override bool Equals(object obj)
        {
            if (this == null)
                throw new NullReferenceException();
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Equals(obj as PointMarker);
        }

        public bool Equals(PointMarker other)
        {
            if (this == null)
                throw new NullReferenceException();
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // Equality rests only on the attached elements, in either slot order; Position and the
            // drawn lines play no part.
            return HaveSameElements(this, other);
        }

        /// <summary>
        /// The second test accepts the pair with its slots swapped.
        /// </summary>
        private static bool HaveSameElements(PointMarker left, PointMarker right)
        {
            return (object.Equals(left.Primary, right.Primary) && object.Equals(left.Secondary, right.Secondary))
                || (object.Equals(left.Primary, right.Secondary) && object.Equals(left.Secondary, right.Primary));
        }

        public static bool AreEqual(PointMarker left, PointMarker right)
        {
            // Two null references count as equal.
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null))
                return false;
            if (ReferenceEquals(right, null))
                return false;
            return HaveSameElements(left, right);
        }

        public static bool operator ==(PointMarker left, PointMarker right)
        {
            return AreEqual(left, right);
        }

        public static bool operator !=(PointMarker left, PointMarker right)
        {
            return !AreEqual(left, right);
        }

        public override int GetHashCode()
        {
            // XOR does not depend on order, so swapped slots give the same hash. Both null gives
            // 0.
            int hash = 0;
            if (Primary != null)
                hash ^= Primary.GetHashCode();
            if (Secondary != null)
                hash ^= Secondary.GetHashCode();
            return hash;
        }
    }
}
