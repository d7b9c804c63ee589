namespace BraveRex.Controls.Viewers.Markers
{
    using System;
    using IDimensionSegment = BraveRex.Controls.Primitives.IDimensionSegment;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using BraveRex.Extensions;

    /// <summary>
    /// Represents a flag on a dimension.
    /// </summary>
    internal class DimensionLabel : IEquatable<DimensionLabel>
    {
        /// <summary>
        /// The rotation applied to the flag line.
        /// </summary>
        private readonly RotateTransform rotation;

        /// <summary>
        /// The leader line.
        /// </summary>
        private readonly LineGeometry leaderLine;

        /// <summary>
        /// The flag line.
        /// </summary>
        private readonly LineGeometry flagLine;

        /// <summary>
        /// The reference direction against which the rotation angle is measured.
        /// </summary>
        private readonly Vector referenceDirection;

        /// <summary>
        /// The location of the origin of the label.
        /// </summary>
        private Point origin;

        /// <summary>
        /// The preceding segment.
        /// </summary>
        private IDimensionSegment preceding;

        /// <summary>
        /// The following segment.
        /// </summary>
        private IDimensionSegment following;

        /// <summary>
        /// The combined geometry for the label.
        /// </summary>
        private Geometry geometry;

        /// <summary>
        /// Gets or sets the location of the origin of the label.
        /// </summary>
        internal Point Origin
        {
            get { return this.origin; }
            set { this.origin = value; }
        }

        /// <summary>
        /// Gets or sets the preceding segment.
        /// </summary>
        internal IDimensionSegment Preceding
        {
            get { return this.preceding; }
            set { this.preceding = value; }
        }

        /// <summary>
        /// Gets or sets the following segment.
        /// </summary>
        internal IDimensionSegment Following
        {
            get { return this.following; }
            set { this.following = value; }
        }

        /// <summary>
        /// Gets the combined geometry for the label.
        /// </summary>
        internal Geometry Geometry
        {
            get { return this.geometry; }
            private set { this.geometry = value; }
        }

        /// <summary>
        /// Constructor method of the <see cref="DimensionLabel" /> class.
        /// </summary>
        /// <param name="origin">
        /// The <see cref="Point" /> which specifies the origin of the flag.
        /// </param>
        /// <param name="length">
        /// The <see cref="Double" /> which specifies a length.
        /// </param>
        internal DimensionLabel(Point origin, double length = 3.0)
        {
            this.rotation = new RotateTransform();
            this.leaderLine = new LineGeometry();
            this.flagLine = new LineGeometry();
            this.referenceDirection = new Vector(1d, 1d);

            // Both lines live in one group, so callers draw the label through Geometry alone.
            // Later edits to the two lines change what that group shows.
            GeometryGroup geometryGroup = new GeometryGroup();
            geometryGroup.Children.Add(this.leaderLine);
            geometryGroup.Children.Add(this.flagLine);
            this.Geometry = geometryGroup;
            this.Origin = origin;
        }

        /// <summary>
        /// Changes the geometry of the label.
        /// </summary>
        internal void Update(double length)
        {
            Vector orientation;
            if (this.Preceding != null)
            {
                orientation = this.Preceding.Orientation;
            }
            else if (this.Following != null)
            {
                orientation = this.Following.Orientation;
            }
            else
            {
                // With no neighbouring segment there is no direction, so the lines keep whatever
                // points they already had. On a new label these are the LineGeometry defaults.
                return;
            }

            // The leader line is centred on the origin and reaches length times the orientation
            // each way. An origin of (10, 10), an orientation of (1, 0) and length 3 give (7, 10)
            // to (13, 10).
            this.leaderLine.StartPoint = this.Origin - orientation * length;
            this.leaderLine.EndPoint = this.Origin + orientation * length;
            this.rotation.CenterX = this.Origin.X;
            this.rotation.CenterY = this.Origin.Y;
            // AngleBetween gives the signed angle in degrees, between -180 and 180, from the
            // orientation to the fixed (1, 1) reference. For an orientation of (1, 0) the angle is
            // 45, so the flag line is turned 45 degrees about the origin.
            this.rotation.Angle = Vector.AngleBetween(orientation, this.referenceDirection);
            // The centre and angle are set first because Transform reads the current rotation. The
            // flag is a vertical tick from Origin.Y - length to Origin.Y + length before rotation,
            // so length 3 gives a tick 6 units long.
            this.flagLine.StartPoint = this.rotation.Transform(new Point(this.Origin.X, this.Origin.Y - length));
            this.flagLine.EndPoint = this.rotation.Transform(new Point(this.Origin.X, this.Origin.Y + length));
        }

        /// <summary>
        /// Changes the geometry of the label with an animation.
        /// </summary>
        internal void Animate(double length, Duration duration, IEasingFunction easingFunction)
        {
            // The preceding segment takes priority. The following one is used only when there is
            // no preceding segment, as in Update.
            Vector direction;
            if (this.Preceding != null)
            {
                direction = this.Preceding.Vector.Normalise();
            }
            else if (this.Following != null)
            {
                direction = this.Following.Vector.Normalise();
            }
            else
            {
                return;
            }

            // Edit receives the target points with the duration and easing function, unlike
            // Update, which assigns them directly.
            this.leaderLine.Edit(this.Origin - direction * length, this.Origin + direction * length, duration, easingFunction);
            this.rotation.CenterX = this.Origin.X;
            this.rotation.CenterY = this.Origin.Y;
            // The rotation centre and angle are set at once, not animated, before the flag's
            // target points are computed from them.
            this.rotation.Angle = Vector.AngleBetween(direction, this.referenceDirection);
            Point flagStart = this.rotation.Transform(new Point(this.Origin.X, this.Origin.Y - length));
            this.flagLine.Edit(flagStart, this.rotation.Transform(new Point(this.Origin.X, this.Origin.Y + length)), duration, easingFunction);
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        public override bool Equals(object e)
        {
            // Comparing exact runtime types means a derived instance never equals a base instance
            // through this overload.
            if (e == null || this.GetType() != e.GetType())
            {
                return false;
            }
            return this.Equals(e as DimensionLabel);
        }

        /// <summary>
        /// Determines whether two objects are equal by checking their values.
        /// </summary>
        public bool Equals(DimensionLabel e)
        {
            if (e == null)
            {
                return false;
            }
            return object.ReferenceEquals(this, e) || DimensionLabel.HaveEqualValues(this, e);
        }

        /// <summary>
        /// Compares the origin and the neighbouring segments of two labels.
        /// </summary>
        private static bool HaveEqualValues(DimensionLabel e, DimensionLabel o)
        {
            // The casts to object make the segments compare by reference, bypassing any equality
            // operators the segment type may define. Origins must match exactly, with no
            // tolerance.
            return e.Origin == o.Origin
                && e.Preceding == o.Preceding
                && e.Following == o.Following;
        }

        /// <summary>
        /// Determines whether object is the same identity or equal by checking their values.
        /// </summary>
        public static bool AreEqual(DimensionLabel e, DimensionLabel o)
        {
            if (object.ReferenceEquals(e, o))
            {
                return true;
            }
            // When exactly one side is null the labels are unequal. Both being null was already
            // accepted by the reference check above.
            if (object.ReferenceEquals(e, null) || object.ReferenceEquals(o, null))
            {
                return false;
            }
            return DimensionLabel.HaveEqualValues(e, o);
        }

        /// <summary>
        /// Implements the "==" operator overload for the <see cref="DimensionLabel"/> class.
        /// </summary>
        public static bool operator ==(DimensionLabel e, DimensionLabel o)
        {
            return DimensionLabel.AreEqual(e, o);
        }

        /// <summary>
        /// Implements the "!=" operator overload for the <see cref="DimensionLabel"/> class.
        /// </summary>
        public static bool operator !=(DimensionLabel e, DimensionLabel o)
        {
            return !DimensionLabel.AreEqual(e, o);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the neighbours feed the hash, so labels that are equal also hash equally. An
            // absent neighbour contributes nothing, and a label with no neighbours hashes to 0.
            // Changing Preceding or Following changes the hash, so neighbours should stay fixed
            // while a label is held in a hashed collection.
            int num = 0;
            if (this.Preceding != null)
            {
                num ^= this.Preceding.GetHashCode();
            }
            if (this.Following != null)
            {
                num ^= this.Following.GetHashCode();
            }
            return num;
        }
    }
}
