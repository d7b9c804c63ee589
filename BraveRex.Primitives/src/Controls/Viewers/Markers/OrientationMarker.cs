/*
 * Draws a small cross-shaped marker at a point, built from a main line that follows the direction
 * of an edge and a cross line derived from that same direction. Both lines sit in one geometry
 * group exposed as Geometry, so callers keep one reference while Update or Animate move its lines
 * in place. Position and the edges must be set before either call; with no edge set, both leave
 * the lines untouched. Equality is by position and edge identity, and the equality operators
 * follow it.
 */
using System;
using IDimensionSegment = BraveRex.Controls.Primitives.IDimensionSegment;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Extensions;
using Drawing = System.Windows.Media;
using Size = System.Windows.Size;

namespace BraveRex.Controls.Viewers.Markers
{
    internal class OrientationMarker : IEquatable<OrientationMarker>
    {
        /// <summary>
        /// Reused on every update and only used to compute the cross line's endpoints; it is never
        /// attached to the geometry.
        /// </summary>
        readonly RotateTransform rotation;
        readonly Drawing.LineGeometry mainLine;
        readonly Drawing.LineGeometry crossLine;
        /// <summary>
        /// The diagonal (1,1) that each edge direction's angle is measured against.
        /// </summary>
        readonly Vector referenceVector;
        internal Point Position { get; set; }
        /// <summary>
        /// Takes precedence over SecondaryEdge when choosing the marker's direction.
        /// </summary>
        internal IDimensionSegment PrimaryEdge { get; set; }
        internal IDimensionSegment SecondaryEdge { get; set; }


        Geometry geometry;

        internal Geometry Geometry
        {
            get
            {
                return geometry;
            }
            private set
            {
                geometry = value;
            }
        }

        internal OrientationMarker(Point position, double size = 3)
        {
            rotation = new RotateTransform();

            mainLine = new Drawing.LineGeometry();
            crossLine = new Drawing.LineGeometry();

            referenceVector = new Vector(1, 1);

            // The group holds the two line instances themselves, so later changes to their
            // endpoints show up in Geometry.
            var group = new GeometryGroup();

            group.Children.Add(mainLine);
            group.Children.Add(crossLine);

            Geometry = group;

            Position = position;
        }

        /// <summary>
        /// Sets both lines at once, with no animation, for a marker whose half-length is size.
        /// </summary>
        internal void Update(double size)
        {
            Vector orientation;

            if (PrimaryEdge != null)
            {
                orientation = PrimaryEdge.Orientation;
            }
            else if (SecondaryEdge != null)
            {
                orientation = SecondaryEdge.Orientation;
            }
            else
            {
                return;
            }

            // The main line runs size times the direction on each side of Position. With Position
            // (10,10), orientation (1,0) and size 3, it spans (7,10) to (13,10).
            mainLine.StartPoint = Position - orientation * size;
            mainLine.EndPoint = Position + orientation * size;

            rotation.CenterX = Position.X;
            rotation.CenterY = Position.Y;

            // In the example above, AngleBetween((1,0),(1,1)) gives 45 degrees.
            rotation.Angle = Vector.AngleBetween(orientation, referenceVector);

            // A vertical segment of half-length size through Position is rotated about Position by
            // that angle to give the cross line.
            crossLine.StartPoint = rotation.Transform(new Point(Position.X, Position.Y - size));
            crossLine.EndPoint = rotation.Transform(new Point(Position.X, Position.Y + size));
        }


        /// <summary>
        /// Computes the same endpoints as Update, but from the edge's Vector rather than its
        /// Orientation, and hands them to Edit with the duration and easing.
        /// </summary>
        internal void Animate(double size, Duration duration, IEasingFunction easingFunction)
        {
            Vector direction;

            if (PrimaryEdge != null)
            {
                // Normalised so the main line's half-length is size whatever the edge's length.
                direction = PrimaryEdge.Vector.Normalise();
            }
            else if (SecondaryEdge != null)
            {
                direction = SecondaryEdge.Vector.Normalise();
            }
            else
            {
                return;
            }

            mainLine.Edit(
                Position - direction * size,
                Position + direction * size,
                duration, easingFunction);

            rotation.CenterX = Position.X;
            rotation.CenterY = Position.Y;

            rotation.Angle = Vector.AngleBetween(direction, referenceVector);

            // The rotation's centre and angle must be set first, as the target points are computed
            // through it here.
            crossLine.Edit(
                rotation.Transform(new Point(Position.X, Position.Y - size)),
                rotation.Transform(new Point(Position.X, Position.Y + size)),
                duration,
                easingFunction);
        }

        public override bool Equals(object e)
        {
            // Exact type match, so an instance of a derived type never equals an
            // OrientationMarker.
            if (e == null || GetType() != e.GetType())
            {
                return false;
            }

            return Equals(e as OrientationMarker);
        }

        public bool Equals(OrientationMarker e)
        {
            if (e == null)
            {
                return false;
            }

            return ReferenceEquals(this, e) || EqualsCore(this, e);
        }

        private static bool EqualsCore(OrientationMarker e, OrientationMarker o)
        {
            // The edges are interface-typed, so == compares them by reference.
            return e.Position == o.Position
                && e.PrimaryEdge == o.PrimaryEdge
                && e.SecondaryEdge == o.SecondaryEdge;
        }

        /// <summary>
        /// Two nulls are equal; a null and a non-null are not.
        /// </summary>
        public static bool AreEqual(OrientationMarker e, OrientationMarker o)
        {
            if (ReferenceEquals(e, o))
            {
                return true;
            }

            if (ReferenceEquals(e, null))
            {
                return false;
            }

            if (ReferenceEquals(o, null))
            {
                return false;
            }

            return EqualsCore(e, o);
        }

        public static bool operator ==(OrientationMarker e, OrientationMarker o)
        {
            return AreEqual(e, o);
        }

        public static bool operator !=(OrientationMarker e, OrientationMarker o)
        {
            return !AreEqual(e, o);
        }

        /// <summary>
        /// Position is left out of the hash, which still agrees with equality because equal markers
        /// share both edges.
        /// </summary>
        public override int GetHashCode()
        {
            int o = 0;

            if (PrimaryEdge != null)
            {
                o ^= PrimaryEdge.GetHashCode();
            }

            if (SecondaryEdge != null)
            {
                o ^= SecondaryEdge.GetHashCode();
            }


            return o;
        }
    }
}
