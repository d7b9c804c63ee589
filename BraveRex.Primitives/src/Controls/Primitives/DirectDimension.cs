/*
 * Builds and animates one straight linear dimension between two pin points: a dimension line inset
 * from two connection points, optional extension lines that carry a pin outward, and a label
 * spanning the connection points. InitializeDimensionSegment derives the vector and orientation
 * from the pins (swapped when mirrored), creates both connection points and, for a fixed
 * orientation, a single extension line on one side. InitializeGeometries then builds the line and
 * registers named geometries, after which EditGeometries animates later changes.
 * RearrangeConnectionPoints and AvoidGeometry move connection points when the pins shift or the
 * span crosses GeometryToAvoid, and the IDimensionSegment members expose the same state to
 * neighbouring segments.
 */
using BraveRex.Controls.Primitives;
using BraveRex.Extensions;

using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

namespace BraveRex.Controls.Primitives
{
    public partial class DirectDimension : DimensionBase, IDimensionSegment
    {
        // Fields

        private readonly bool IsAligned;
        /// <summary>
        /// Pins as given, before mirroring; InitializeDimensionSegment swaps them when IsMirrored
        /// and stores the result through PinPoint1 and PinPoint2.
        /// </summary>
        private readonly PinPoint PinPoint1_;
        private readonly PinPoint PinPoint2_;

        private bool IsSegmentInitialized;
        /// <summary>
        /// The drawn, animated line; ExtensionGeometry holds the endpoints it is animated toward
        /// and is what IDimensionSegment.Geometry exposes.
        /// </summary>
        private LineGeometry LineGeometry_;
        private readonly LineGeometry ExtensionGeometry;
        private ILabel Label;

        protected readonly List<KeyValuePair<string, Geometry>> geometries;
        protected readonly List<KeyValuePair<string, ILabel>> labels;

        private PinPoint point1;
        private PinPoint point2;
        private string name;
        private string text;
        private Rect geometryToAvoid;
        private ConnectionPoint connectionPoint1;
        private ConnectionPoint connectionPoint2;
        private ExtensionLine extensionLine1;
        private ExtensionLine extensionLine2;
        private Vector vector;

        // Properties

		new public string Name { get { return name; } private set { name = value; } }
		new public string Text { get { return text; } private set { text = value; } }
        public Rect GeometryToAvoid { get { return geometryToAvoid; } set { geometryToAvoid = value; } }

        /// <summary>
        /// Once an extension line exists on this side, its pin point takes precedence over the
        /// stored one, so a value assigned through the setter is hidden while ExtensionLine1 is
        /// non-null.
        /// </summary>
        public PinPoint PinPoint1
        {
            get
            {
                if (ExtensionLine1 != null)
                    return ExtensionLine1.GetPinPoint();
                else
                    return point1;
            }
            set { point1 = value; }
        }
        public PinPoint PinPoint2
        {
            get
            {
                if (ExtensionLine2 != null)
                    return ExtensionLine2.GetPinPoint();
                else
                    return point2;
            }
            set { point2 = value; }
        }

        internal ConnectionPoint ConnectionPoint1 { get { return connectionPoint1; } set { connectionPoint1 = value; } }
        internal ConnectionPoint ConnectionPoint2 { get { return connectionPoint2; } set { connectionPoint2 = value; } }

        internal ExtensionLine ExtensionLine1 { get { return extensionLine1; } set { extensionLine1 = value; } }
        internal ExtensionLine ExtensionLine2 { get { return extensionLine2; } set { extensionLine2 = value; } }

        protected internal override IEnumerable<KeyValuePair<string, Geometry>> Geometries { get { return geometries; } }
        protected internal override IEnumerable<KeyValuePair<string, ILabel>> Labels { get { return labels; } }

        new protected internal Vector Vector { get { return vector; } protected set { vector = value; } }

        /// <summary>
        /// Sets the vector and the orientation, and passes the extension line vector on to the extension lines
        /// </summary>
        new public void SetVectorAndOientations(Vector vector)
        {
            Vector = vector;
            Orientation = vector.Normalise();

            // Both extension lines get the same vector derived from the new dimension vector, so
            // an aligned dimension that turns carries its extension lines with it.
            Vector extensionLineVector = GetExtensionLineVector(vector);

            if (ExtensionLine1 != null)
                ExtensionLine1.SetVector(extensionLineVector);
            if (ExtensionLine2 != null)
                ExtensionLine2.SetVector(extensionLineVector);
        }

        public DirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            : this(name, text, label, pinPoint1, pinPoint2, orientation, false, false)
        {

        }

        public DirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            : this(name, name, label, pinPoint1, pinPoint2, orientation)
        {

        }

        /// <summary>
        /// Insets the start of the dimension line along Orientation; with connection points (0,0)
        /// and (10,0), Orientation (1,0) and e = 2, the line runs from (2,0) to (8,0).
        /// </summary>
        private Point XDimensionLinePoint1(double e)
        {
            return ConnectionPoint1.GetPoint() + Orientation * e;
        }

        private Point XDimensionLinePoint2(double e)
        {
            return ConnectionPoint2.GetPoint() - Orientation * e;
        }

        private void Label_Shifted(object sender, LabelShiftedEventArgs e)
        {
            // Shifting extends the line past a connection point by e.Shift: left grows the start
            // backward, right grows the end forward, and Swap exchanges which end grows; any other
            // direction leaves both geometries untouched.
            switch (Label.ShiftDirection)
            {
                case ShiftDirection.Left:
                    if (e.Swap)
                        ExtensionGeometry.EndPoint = ConnectionPoint2.GetPoint() + e.Shift;
                    else
                        ExtensionGeometry.StartPoint = ConnectionPoint1.GetPoint() - e.Shift;
                    break;

                case ShiftDirection.Right:
                    if (e.Swap)
                        ExtensionGeometry.StartPoint = ConnectionPoint1.GetPoint() - e.Shift;
                    else
                        ExtensionGeometry.EndPoint = ConnectionPoint2.GetPoint() + e.Shift;
                    break;

                default:
                    return;
            }

            // ExtensionGeometry takes the new endpoints at once, while the visible line animates
            // toward them using the dimension's duration and easing.
            LineGeometry_.Edit(ExtensionGeometry.StartPoint, ExtensionGeometry.EndPoint, Duration, EasingFunction);
        }

        void IDimensionSegment.InitializeDimensionSegment()
        {
            // IsInitialized is only set by InitializeGeometries, so once geometries exist this
            // segment setup is never redone.
            if (IsInitialized)
                return;

            // Extension lines are cleared first so that a dimension whose branch below creates
            // none (aligned, or already flagged) ends up with none rather than stale ones.
            ExtensionLine1 = null;
            ExtensionLine2 = null;

            Vector? orientation;
            // An aligned dimension passes no orientation, so its vector follows the pins;
            // otherwise the current Orientation constrains it.
            if (IsAligned)
                orientation = null;
            else
                orientation = Orientation;

            PinPoint pinPoint1, pinPoint2;
            if (IsMirrored)
            {
                pinPoint1 = PinPoint2_;
                pinPoint2 = PinPoint1_;
            }
            else
            {
                pinPoint1 = PinPoint1_;
                pinPoint2 = PinPoint2_;
            }

            Vector = GetVector(pinPoint1, pinPoint2, orientation);
            Orientation = Vector.Normalise();
            PinPoint1 = pinPoint1;
            PinPoint2 = pinPoint2;

            Vector extensionLineVector = GetExtensionLineVector(Vector);

            // The first connection point records this dimension as outgoing and the second as
            // incoming; InitializeGeometries later keys their geometries by those dimensions'
            // names.
            var newConnectionPoint1 = new ConnectionPoint(pinPoint1.Point, 3);
            newConnectionPoint1.Outgoing = this;
            ConnectionPoint1 = newConnectionPoint1;

            var newConnectionPoint2 = new ConnectionPoint(pinPoint2.Point, 3);
            newConnectionPoint2.Incoming = this;
            ConnectionPoint2 = newConnectionPoint2;

            // Aligned dimensions stop here, with connection points on the pins and no extension
            // line.
            if (!orientation.HasValue)
                return;

            Point point1 = pinPoint1.Point;
            Point point2 = pinPoint2.Point;

            // Direction points from where the dimension line would start at the other pin toward
            // this pin; for pins (0,0) and (10,5) with Vector (10,0), not mirrored, point2 -
            // Vector is (0,5) and direction normalises to (0,-1).
            Vector direction;
            if (IsMirrored)
                direction = point2 - (point1 + Vector);
            else
                direction = point1 - (point2 - Vector);
            direction.Normalize();

            // Rounding removes floating-point noise so a sum meant to sit exactly on the threshold
            // below is not tipped either way.
            Vector sum = (extensionLineVector + direction).Round(Constants.RoundFactor);

            if (IsSegmentInitialized)
                return;

            // Relational operators bind tighter than ^, so this reads (sum.LengthSquared < 2) XOR
            // IsMirrored: mirroring flips which pin gets the extension line.
            if (sum.LengthSquared < 2 ^ IsMirrored)
            {
                ExtensionLine1 = new ExtensionLine(pinPoint1, extensionLineVector, IsAligned);
                ExtensionLine1.GetConnectedPoints().Add(ConnectionPoint1);
            }
            else
            {
                ExtensionLine2 = new ExtensionLine(pinPoint2, extensionLineVector, IsAligned);
                ExtensionLine2.GetConnectedPoints().Add(ConnectionPoint2);
            }
        }

        protected internal override void InitializeGeometries(double protuberance, double padding)
        {
            // Clearing first keeps a repeated call from leaving duplicate entries in the geometry
            // list.
            geometries.Clear();

            Point point1 = XDimensionLinePoint1(protuberance);
            Point point2 = XDimensionLinePoint2(protuberance);

            ExtensionGeometry.StartPoint = point1;
            ExtensionGeometry.EndPoint = point2;

            LineGeometry_ = new LineGeometry(point1, point2);
            geometries.Add(new KeyValuePair<string, Geometry>(Name, LineGeometry_));

            // A connection point attached to an extension line is left to that line; only free
            // points build their own geometry here.
            if (ExtensionLine1 == null)
                ConnectionPoint1.Initialize(protuberance);
            if (ExtensionLine2 == null)
                ConnectionPoint2.Initialize(protuberance);

            // Keyed by the dimension recorded on the point, which can be another dimension if the
            // point was replaced through IDimensionSegment.
            geometries.Add(new KeyValuePair<string, Geometry>(ConnectionPoint1.Outgoing.Name, ConnectionPoint1.Geometry));
            geometries.Add(new KeyValuePair<string, Geometry>(ConnectionPoint2.Incoming.Name, ConnectionPoint2.Geometry));

            // The label spans the connection points rather than the inset line ends, with padding
            // as its height.
            Label.AreaHeight = padding;
            Label.StartPoint = ConnectionPoint1.GetPoint();
            Label.EndPoint = ConnectionPoint2.GetPoint();

            // Marks the dimension ready; EditGeometries throws until this has run, and
            // InitializeDimensionSegment returns early afterwards.
            IsInitialized = true;
        }

        protected internal override void EditGeometries(double protuberance, double padding, bool ProhibitAnibation = false)
        {
            // Editing needs LineGeometry_ and the connection point geometries that
            // InitializeGeometries creates.
            if (!IsInitialized)
                throw new InvalidOperationException();

            Point point1 = XDimensionLinePoint1(protuberance);
            Point point2 = XDimensionLinePoint2(protuberance);

            ExtensionGeometry.StartPoint = point1;
            ExtensionGeometry.EndPoint = point2;
            LineGeometry_.Edit(point1, point2, Duration, EasingFunction);

            if (ExtensionLine1 == null)
                ConnectionPoint1.Edit(protuberance, Duration, EasingFunction);
            if (ExtensionLine2 == null)
                ConnectionPoint2.Edit(protuberance, Duration, EasingFunction);

            Label.AreaHeight = padding;
            Label.StartPoint = ConnectionPoint1.GetPoint();
            Label.EndPoint = ConnectionPoint2.GetPoint();
        }

        // Methods

        public void ArrangeConnectionPoints()
        {
            // Reads the raw pin fields rather than PinPoint1 and PinPoint2, which only differ when
            // an extension line exists, and that case is skipped anyway.
            if (ExtensionLine1 == null)
                ConnectionPoint1.SetPoint(point1.Point);
            if (ExtensionLine2 == null)
                ConnectionPoint2.SetPoint(point2.Point);
        }

        /// <summary>
        /// Recomputes the dimension vector and moves the connection points when they no longer match it
        /// </summary>
        /// <returns>Whether the connection points were moved</returns>
        internal override bool RearrangeConnectionPoints(double distance, double protuberance)
        {
            bool hasMoved;

            // Aligned dimensions recompute their orientation and push it to the extension lines;
            // fixed ones keep Orientation and only refresh Vector.
            if (IsAligned)
                SetVectorAndOientations(GetVector(PinPoint1, PinPoint2, null));
            else
                Vector = GetVector(PinPoint1, PinPoint2, Orientation);

            // The points count as unmoved when their span, rounded, still equals Vector; with
            // points (0,0) and (10,0) and Vector (10,0) the difference is zero and nothing moves.
            if ((ConnectionPoint2.GetPoint() - ConnectionPoint1.GetPoint() - Vector).Round(Constants.RoundFactor) == default(Vector))
            {
                hasMoved = false;
            }
            else
            {
                MoveConnectionPoints(distance);
                hasMoved = true;
            }

            // Only the target geometry is updated here; the visible line catches up on the next
            // edit.
            ExtensionGeometry.StartPoint = XDimensionLinePoint1(protuberance);
            ExtensionGeometry.EndPoint = XDimensionLinePoint2(protuberance);

            return hasMoved;
        }

        private void MoveConnectionPoints(double distance)
        {
            Point p1 = ConnectionPoint1.GetPoint();
            Point p2 = ConnectionPoint2.GetPoint();

            Vector extensionLineVector = GetExtensionLineVector(Vector);
            // Same side test as initialization, but on current connection points, unrounded,
            // ignoring mirroring and including the boundary value 2.
            Vector direction = p1 - (p2 - Vector);
            direction.Normalize();

            Vector sum = extensionLineVector + direction;

            if (sum.LengthSquared <= 2)
            {
                // Moves the first point so the span equals Vector again, then shifts its extension
                // line by distance.
                ConnectionPoint1.SetPoint(p2 - Vector);
                if (ExtensionLine1 != null)
                    ExtensionLine1.Shift(distance);
            }
            else
            {
                ConnectionPoint2.SetPoint(p1 + Vector);
                if (ExtensionLine2 != null)
                    ExtensionLine2.Shift(distance);
            }
        }

        /// <summary>
        /// Moves the connection points along their extension lines when the segment between them crosses the GeometryToAvoid
        /// </summary>
        /// <param name="distance">Distance to move</param>
        internal override bool AvoidGeometry(double distance)
        {
            bool isAffected = false;
            Rect geometry = GeometryToAvoid;

            // An empty rectangle at the origin, the value a default Rect also has, means there is
            // nothing to avoid.
            if (geometry.Equals(new Rect(0, 0, 0, 0)))
                return isAffected;

            Point p1 = ConnectionPoint1.GetPoint();
            Point p2 = ConnectionPoint2.GetPoint();
            // Zero-height span between p1 and p2 along X only, at the height of p1.
            var rectangle = new Rect(p1, new Point(p2.X, p1.Y));

            if (GeometryToAvoid.Intersects(rectangle))
            {
                var firstPoint = ConnectionPoint1;
                // Each point moves along its own extension line's vector when it has one,
                // otherwise along the vector derived from Vector, scaled by distance.
                firstPoint.SetPoint(firstPoint.GetPoint() + (ExtensionLine1 != null ? ExtensionLine1.GetVector() : GetExtensionLineVector(Vector)) * distance);

                var secondPoint = ConnectionPoint2;
                secondPoint.SetPoint(secondPoint.GetPoint() + (ExtensionLine2 != null ? ExtensionLine2.GetVector() : GetExtensionLineVector(Vector)) * distance);
                isAffected = true;
            }

            return isAffected;
        }

        /// <summary>
        /// Exposes the target geometry rather than the animated line, so callers see final
        /// endpoints.
        /// </summary>
        LineGeometry IDimensionSegment.Geometry
        {
            get
            {
                return ExtensionGeometry;
            }
        }

        ConnectionPoint IDimensionSegment.ConnectionPoint1
        {
            get
            {
                return ConnectionPoint1;
            }

            set
            {
                ConnectionPoint1 = value;
            }
        }

        ConnectionPoint IDimensionSegment.ConnectionPoint2
        {
            get
            {
                return ConnectionPoint2;
            }

            set
            {
                ConnectionPoint2 = value;
            }
        }

        ExtensionLine IDimensionSegment.ExtensionLine1
        {
            get
            {
                return ExtensionLine1;
            }

            set
            {
                ExtensionLine1 = value;
            }
        }

        ExtensionLine IDimensionSegment.ExtensionLine2
        {
            get
            {
                return ExtensionLine2;
            }

            set
            {
                ExtensionLine2 = value;
            }
        }

        /// <summary>
        /// Returns the same field the Vector property reads.
        /// </summary>
        Vector IDimensionSegment.Vector
        {
            get
            {
                return vector;
            }
        }

        /// <summary>
        /// Forwards to the internal override so interface callers get the same rearranging and the
        /// same moved flag.
        /// </summary>
        bool IDimensionSegment.RearrangeConnectionPoints(double distance, double protuberance)
        {
            return RearrangeConnectionPoints(distance, protuberance);
        }
    }
}
