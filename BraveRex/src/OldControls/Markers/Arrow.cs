/*
 * Builds an arrow marker as one geometry group holding two lines, a shaft and a head, that are
 * laid out around Position. Update sets the lines at once and Animate hands the same endpoints to
 * an animation helper; both take the direction from Target, or from Source when Target is null.
 * The head is an upright segment turned about Position by a shared RotateTransform, so that
 * transform's center and angle are set before the head points are computed. Two arrows compare
 * equal when they hold the same pair of Target and Source elements in either order, and the hash
 * code matches that rule.
 */
using System;
using System.Windows;
using BraveRex.Extensions;
using System.Windows.Media;
using System.Windows.Media.Animation;
using IDimensionSegment = BraveRex.Controls.OldPrimitives.IDimensionSegment;

namespace BraveRex.OldControls.Markers
{
    /// <summary>
    /// An arrow composed of line and rotation geometry.
    /// </summary>
    internal partial class Arrow :
        IEquatable<Arrow>
    {
        /// <summary>
        /// Setting Position does not move the lines; they follow it only on the next Update or
        /// Animate call.
        /// </summary>
        public Point Position { get; set; }
        private readonly RotateTransform rotation;
        private readonly LineGeometry shaft;
        private readonly LineGeometry head;
        /// <summary>
        /// The head's rotation angle is measured from the arrow's direction to this fixed (1,1)
        /// axis.
        /// </summary>
        private readonly Vector referenceAxis;
        internal IDimensionSegment Target { get; set; }
        internal IDimensionSegment Source { get; set; }
        internal Geometry ArrowGeometry { get; private set; }

        public Arrow(
            Point position,
            Double size = 3)
        {
            EnsureInitialized();
            rotation = new RotateTransform();
            shaft = new LineGeometry();
            head = new LineGeometry();
            referenceAxis = new Vector(1, 1);
            Initialize(this);
            // The group keeps the shaft and head instances themselves, so later changes made by
            // Update and Animate show up in ArrowGeometry.
            var group = new GeometryGroup();
            AddChild(GetChildren(group), shaft);
            AddChild(GetChildren(group), head);
            ArrowGeometry = group;
            Position = position;
        }

        public void Update(Double length)
        {
            // Update stops here when this call with 40 returns true, while Animate goes on only
            // when its call with 44 returns true.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(40))
            {
                return;
            }
            // Target takes precedence over Source; when both are null the lines keep their
            // previous points.
            Vector direction;
            if (Target != null)
            {
                direction = GetOrientation(Target);
            }
            else
            {
                if (Source == null)
                {
                    return;
                }
                direction = GetOrientation(Source);
            }
            // The shaft spans length along the direction on each side of Position, e.g. Position
            // (10,10), direction (1,0) and length 3 give a shaft from (7,10) to (13,10).
            shaft.StartPoint = Subtract(Position, Scale(direction, length));
            SetEndPoint(shaft, Position + Scale(direction, length));
            // Center and angle must be in place before the TransformPoint calls below, which read
            // the rotation's current values.
            SetCenterX(rotation, Position.X);
            SetCenterY(rotation, Position.Y);
            SetAngle(rotation, Vector.AngleBetween(direction, referenceAxis));
            // Before rotation the head runs from (X, Y - length/2) to (X, Y + length/2), e.g.
            // (10,8.5) to (10,11.5) for Position (10,10) and length 3, so its length equals
            // length.
            SetStartPoint(head, TransformPoint(rotation, new Point(Position.X, Position.Y - length / 2)));
            SetEndPoint(head, TransformPoint(rotation, new Point(Position.X, Position.Y + length / 2)));
        }

        public void Animate(Duration duration, Double length)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(44))
            {
                return;
            }
            Vector direction;
            if (Target != null)
            {
                // Animate normalises the element's Vector, whereas Update uses Orientation as it
                // is returned.
                direction = VectorExtensions.Normalise(GetVector(Target));
            }
            else
            {
                if (Source == null)
                {
                    return;
                }
                direction = Normalised(GetVector(Source));
            }
            // The shaft's new endpoints go to the animation helper with the given duration and no
            // easing function.
            AnimateLine(shaft,
                    Position - Scale(direction, length),
                    Add(Position, Scale(direction, length)),
                    duration, null);
            // The rotation itself is set at once; only the head's endpoints, computed from it, go
            // through the animation helper.
            SetCenterX(rotation, Position.X);
            SetCenterY(rotation, Position.Y);
            SetAngle(rotation, AngleBetween(direction, referenceAxis));
            Point headStart = TransformPoint(rotation, new Point(Position.X, Position.Y - length / 2));
            AnimateLine(head,
                    headStart,
                    TransformPoint(rotation, new Point(Position.X, Position.Y + length / 2)),
                    duration, null);
        }

        /// <summary>
        /// Needs an exact runtime type match, so an instance of a derived type never equals an
        /// Arrow here.
        /// </summary>
        public override Boolean Equals(Object other)
        {
            if (AreSame(other, null))
            {
                return false;
            }
            if (AreSame(this, other))
            {
                return true;
            }
            if (AreDifferentTypes(GetRuntimeType(this), other.GetType()))
            {
                return false;
            }
            return Equals(other as Arrow);
        }

        /// <summary>
        /// Two null references compare equal; one null against a non-null arrow compares unequal.
        /// </summary>
        public static Boolean operator ==(
                Arrow left,
                Arrow right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }
            // Equality rests on the Target and Source elements, in either slot order.
            return HaveSameElements(left, right);
        }

        /// <summary>
        /// Mirrors operator == case by case, giving the opposite result.
        /// </summary>
        public static Boolean operator !=(
                Arrow left,
                Arrow right)
        {
            if (ReferenceEquals(left, right))
            {
                return false;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return true;
            }
            return !HaveSameElements(left, right);
        }

        public bool Equals(Arrow other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return HaveSameElements(this, other);
        }

        /// <summary>
        /// XOR does not depend on order, so an arrow with Target A and Source B hashes like one
        /// with Target B and Source A, matching the swapped-pair equality; a null element adds
        /// nothing.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;
            if (Target != null)
            {
                hash ^= Target.GetHashCode();
            }
            if (Source != null)
            {
                hash ^= Source.GetHashCode();
            }
            return hash;
        }

        internal static void EnsureInitialized() { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
        /// <summary>
        /// These helpers cast their Object arguments, so passing the wrong type throws an
        /// InvalidCastException.
        /// </summary>
        internal static Object GetChildren(Object group) { return ((GeometryGroup)group).Children; }
        internal static void AddChild(Object children, Object geometry) { ((GeometryCollection)children).Add((Geometry)geometry); }
        internal static Vector GetOrientation(Object element) { return ((IDimensionSegment)element).Orientation; }
        internal static Vector Scale(Vector vector, Double factor) { return vector * factor; }
        internal static Point Subtract(Point point, Vector vector) { return point - vector; }
        internal static void SetEndPoint(Object line, Point point) { ((LineGeometry)line).EndPoint = point; }
        internal static void SetCenterX(Object transform, Double value) { ((RotateTransform)transform).CenterX = value; }
        internal static void SetCenterY(Object transform, Double value) { ((RotateTransform)transform).CenterY = value; }
        internal static void SetAngle(Object transform, Double value) { ((RotateTransform)transform).Angle = value; }
        internal static Point TransformPoint(Object transform, Point point) { return ((GeneralTransform)transform).Transform(point); }
        internal static void SetStartPoint(Object line, Point point) { ((LineGeometry)line).StartPoint = point; }
        internal static Vector GetVector(Object element) { return ((IDimensionSegment)element).Vector; }
        internal static Vector Normalised(Vector vector) { return VectorExtensions.Normalise(vector); }
        internal static Point Add(Point point, Vector vector) { return point + vector; }
        internal static void AnimateLine(Object line, Point start, Point end, Duration duration, Object easing) { GeometryAnimationExtensions.Edit((LineGeometry)line, start, end, duration, (IEasingFunction)easing); }
        internal static Double AngleBetween(Vector first, Vector second) { return Vector.AngleBetween(first, second); }
        internal static Boolean AreSame(Object first, Object second) { return object.ReferenceEquals(first, second); }
        internal static Type GetRuntimeType(Object value) { return value.GetType(); }
        internal static Boolean AreDifferentTypes(Type first, Type second) { return first != second; }
        /// <summary>
        /// For example Target A and Source B matches Target B and Source A, and two arrows with
        /// both elements null also match.
        /// </summary>
        internal static Boolean HaveSameElements(Arrow left, Arrow right) { return (object.Equals(left.Target, right.Target) && object.Equals(left.Source, right.Source)) || (object.Equals(left.Target, right.Source) && object.Equals(left.Source, right.Target)); }
    }
}
