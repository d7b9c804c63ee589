/*
 * Models one straight dimension between two pin points as WPF line geometry, with a connection
 * point at each end and, when the dimension is not aligned, one extension line.
 * InitializeDimensionSegment picks the start and end pins, swapping them when IsMirrored is set.
 * It then derives Vector and Orientation, creates both connection points and chooses which end
 * gets the extension line. InitializeGeometries then builds the drawn line and the
 * connection-point geometries and sets IsInitialized; after that EditGeometries animates to new
 * positions and InitializeDimensionSegment does nothing. RearrangeConnectionPoints,
 * MoveConnectionPoints and AvoidGeometry move the connection points when the pins drift or the
 * test strip overlaps GeometryToAvoid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using BraveRex.Extensions;
using System.Windows.Media.Animation;
using BraveRex.Controls.Primitives.Dimensioning;

namespace BraveRex.Controls.Primitives
{
    public partial class DirectDimension : DimensionBase, IDimensionSegment
    {
        #region Fields
        /// <summary>
        /// When true, the vector is computed with no fixed orientation, InitializeDimensionSegment
        /// creates no extension line, and RearrangeConnectionPoints re-derives Orientation from the
        /// pins each time.
        /// </summary>
        readonly Boolean isAligned;
        /// <summary>
        /// The pins as given, read only by InitializeDimensionSegment, which swaps the pair when
        /// IsMirrored is set.
        /// </summary>
        readonly PinPoint initialPinPoint1;
        readonly PinPoint initialPinPoint2;

        /// <summary>
        /// When true, InitializeDimensionSegment still sets up the vector and connection points but
        /// stops before creating an extension line.
        /// </summary>
        Boolean segmentInitialized;
        /// <summary>
        /// The drawn line; InitializeGeometries replaces it with a new instance on each call, and
        /// later moves reach it only through the animated Edit calls.
        /// </summary>
        LineGeometry lineGeometry;
        /// <summary>
        /// Holds the target end points immediately, without animation, so
        /// IDimensionSegment.Geometry reports where the line is going rather than where the
        /// animation currently is.
        /// </summary>
        readonly LineGeometry dimensionLine;
        ILabel label;

        /// <summary>
        /// Name-keyed geometries, cleared and refilled by InitializeGeometries with the line first,
        /// then the two connection-point geometries.
        /// </summary>
        protected readonly List<KeyValuePair<String, Geometry>> geometries;
        protected readonly List<KeyValuePair<String, ILabel>> labels;
        #endregion

        #region MEMBERS
        private String name;
        public String Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return name; } [MethodImpl(MethodImplOptions.NoInlining)] private set { name = value; } }

        private String text;
        public String Text { [MethodImpl(MethodImplOptions.NoInlining)] get { return text; } [MethodImpl(MethodImplOptions.NoInlining)] private set { text = value; } }

        private Rect geometryToAvoid;
        public Rect GeometryToAvoid { [MethodImpl(MethodImplOptions.NoInlining)] get { return geometryToAvoid; } [MethodImpl(MethodImplOptions.NoInlining)] set { geometryToAvoid = value; } }

        private PinPoint pinPointValue1;

        /// <summary>
        /// While an extension line exists its pin wins over the stored value, so a value set here
        /// is not returned by the getter until ExtensionLine1 is null again.
        /// </summary>
        public PinPoint PinPoint1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ExtensionLine1 != null ? ExtensionLine1.PinPoint : pinPointValue1; } [MethodImpl(MethodImplOptions.NoInlining)] set { pinPointValue1 = value; } }
        private PinPoint pinPointValue2;

        public PinPoint PinPoint2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ExtensionLine2 != null ? ExtensionLine2.PinPoint : pinPointValue2; } [MethodImpl(MethodImplOptions.NoInlining)] set { pinPointValue2 = value; } }

        private ConnectionPoint connectionPoint1;
        internal ConnectionPoint ConnectionPoint1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return connectionPoint1; } [MethodImpl(MethodImplOptions.NoInlining)] set { connectionPoint1 = value; } }

        private ConnectionPoint connectionPoint2;
        internal ConnectionPoint ConnectionPoint2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return connectionPoint2; } [MethodImpl(MethodImplOptions.NoInlining)] set { connectionPoint2 = value; } }

        private ExtensionLine extensionLine1;
        internal ExtensionLine ExtensionLine1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return extensionLine1; } [MethodImpl(MethodImplOptions.NoInlining)] set { extensionLine1 = value; } }

        private ExtensionLine extensionLine2;
        internal ExtensionLine ExtensionLine2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return extensionLine2; } [MethodImpl(MethodImplOptions.NoInlining)] set { extensionLine2 = value; } }

        protected internal override IEnumerable<KeyValuePair<String, Geometry>> Geometries { [MethodImpl(MethodImplOptions.NoInlining)] get { return geometries; } }

        protected internal override IEnumerable<KeyValuePair<String, ILabel>> Labels { [MethodImpl(MethodImplOptions.NoInlining)] get { return labels; } }

        private Vector dimensionVector;
        /// <summary>
        /// The end-to-end span that ConnectionPoint2 should sit at relative to ConnectionPoint1;
        /// RearrangeConnectionPoints compares the actual gap against it.
        /// </summary>
        protected internal Vector Vector { [MethodImpl(MethodImplOptions.NoInlining)] get { return dimensionVector; } [MethodImpl(MethodImplOptions.NoInlining)] protected set { dimensionVector = value; } }

        #endregion

        #region METHODS

        /// <summary>
        /// Keeps both extension lines perpendicular-derived from the same vector. A null extension
        /// line is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVectorAndOientations(Vector vector)
        {
            Vector = vector;
            Orientation = VectorExtensions.Normalise(vector);
            Vector extensionLineVector = GetExtensionLineVector(vector);
            if (ExtensionLine1 != null)
            {
                ExtensionLine1.Vector = extensionLineVector;
            }
            if (ExtensionLine2 != null)
            {
                ExtensionLine2.Vector = extensionLineVector;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DirectDimension(String name, String text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) : this(name, text, label, pinPoint1, pinPoint2, orientation, false, false)
        {
        }

        /// <summary>
        /// Uses the name as the label text too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DirectDimension(String name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) : this(name, name, label, pinPoint1, pinPoint2, orientation)
        {
        }

        /// <summary>
        /// The drawn line is pulled inward by protuberance at both ends; with connection points
        /// (0,0) and (10,0), Orientation (1,0) and protuberance 2, it runs from (2,0) to (8,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Point GetStartPoint(Double protuberance) { return ConnectionPoint1.Point + Orientation * protuberance; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Point GetEndPoint(Double protuberance) { return ConnectionPoint2.Point - Orientation * protuberance; }

        /// <summary>
        /// Lengthens one end of the line outward from its connection point by e.Shift, ignoring
        /// protuberance; Swap flips which end a Left or Right shift acts on. For example, Left with
        /// no swap, ConnectionPoint1 at (0,0) and Shift (5,0) gives a start of (-5,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLabelShifted(Object sender, LabelShiftedEventArgs e)
        {
            switch (label.ShiftDirection)
            {
                case ShiftDirection.Left:
                    if (e.Swap)
                    {
                        dimensionLine.EndPoint = ConnectionPoint2.Point + e.Shift;
                    }
                    else
                    {
                        dimensionLine.StartPoint = ConnectionPoint1.Point - e.Shift;
                    }
                    break;
                case ShiftDirection.Right:
                    if (e.Swap)
                    {
                        dimensionLine.StartPoint = ConnectionPoint1.Point - e.Shift;
                    }
                    else
                    {
                        dimensionLine.EndPoint = ConnectionPoint2.Point + e.Shift;
                    }
                    break;
                // Any other shift direction leaves both the target line and the drawn line
                // unchanged.
                default:
                    return;
            }
            // Only the end changed above differs from the previous target, so the animation moves
            // just that end.
            GeometryAnimationExtensions.Edit(lineGeometry, dimensionLine.StartPoint, dimensionLine.EndPoint, Duration, EasingFunction);
        }

        /// <summary>
        /// Runs only before InitializeGeometries has set IsInitialized. It rebuilds both connection
        /// points from the pins and can attach at most one extension line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IDimensionSegment.InitializeDimensionSegment()
        {
            if (IsInitialized)
            {
                return;
            }
            // Cleared first so that PinPoint1 and PinPoint2 read back the pins assigned below, and
            // so that a previous extension line cannot survive a re-run.
            ExtensionLine1 = null;
            ExtensionLine2 = null;
            // A null orientation both tells GetVector to follow the pins freely and marks the
            // aligned case that returns before any extension line is made.
            Vector? orientation = isAligned ? (Vector?)null : Orientation;

            PinPoint startPinPoint;
            PinPoint endPinPoint;
            if (IsMirrored)
            {
                startPinPoint = initialPinPoint2;
                endPinPoint = initialPinPoint1;
            }
            else
            {
                startPinPoint = initialPinPoint1;
                endPinPoint = initialPinPoint2;
            }

            Vector = GetVector(startPinPoint, endPinPoint, orientation);
            Orientation = VectorExtensions.Normalise(Vector);
            PinPoint1 = startPinPoint;
            PinPoint2 = endPinPoint;

            Vector extensionLineVector = GetExtensionLineVector(Vector);

            // The back-references set here supply the names that InitializeGeometries uses as keys
            // for the connection-point geometries.
            var startConnectionPoint = new ConnectionPoint(startPinPoint.Point, 3d);
            startConnectionPoint.Dimension1 = this;
            ConnectionPoint1 = startConnectionPoint;

            var endConnectionPoint = new ConnectionPoint(endPinPoint.Point, 3d);
            endConnectionPoint.Dimension2 = this;
            ConnectionPoint2 = endConnectionPoint;

            if (!orientation.HasValue)
            {
                return;
            }

            Point startPoint = startPinPoint.Point;
            Point endPoint = endPinPoint.Point;
            // Offset points from where the start would lie if it sat exactly Vector before the
            // end, to where it actually lies (mirrored: the same for the end). For example, start
            // (0,0), end (10,5) and Vector (10,0) give (0,-5), normalised to (0,-1).
            Vector offset = IsMirrored ? endPoint - (startPoint + Vector) : startPoint - (endPoint - Vector);
            offset.Normalize();
            Vector direction = VectorExtensions.Round(extensionLineVector + offset, Constants.RoundFactor);

            if (segmentInitialized)
            {
                return;
            }

            // With unit vectors, the squared length of the sum is 2 plus twice their dot product,
            // so below 2 means offset points against the extension direction. Continuing the
            // example, an extension vector of (0,1) sums to (0,0), length 0, so the start gets the
            // line; (0,-1) sums to (0,-2), length 4, so the end gets it. Mirroring inverts the
            // choice.
            if ((direction.LengthSquared < 2d) ^ IsMirrored)
            {
                ExtensionLine1 = new ExtensionLine(startPinPoint, extensionLineVector, isAligned);
                ExtensionLine1.ConnectionPoints.Add(ConnectionPoint1);
            }
            else
            {
                ExtensionLine2 = new ExtensionLine(endPinPoint, extensionLineVector, isAligned);
                ExtensionLine2.ConnectionPoints.Add(ConnectionPoint2);
            }
        }

        /// <summary>
        /// Must follow InitializeDimensionSegment, since it reads ConnectionPoint1,
        /// ConnectionPoint2 and their Dimension1 and Dimension2 without null checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void InitializeGeometries(Double protuberance, Double padding)
        {
            geometries.Clear();

            Point start = GetStartPoint(protuberance);
            Point end = GetEndPoint(protuberance);
            dimensionLine.StartPoint = start;
            dimensionLine.EndPoint = end;
            lineGeometry = new LineGeometry(start, end);
            geometries.Add(new KeyValuePair<String, Geometry>(Name, (Geometry)lineGeometry));

            // A connection point that carries an extension line does not have its geometry
            // initialized here.
            if (ExtensionLine1 == null)
            {
                ConnectionPoint1.InitializeGeometry(protuberance);
            }
            if (ExtensionLine2 == null)
            {
                ConnectionPoint2.InitializeGeometry(protuberance);
            }

            // Each connection-point geometry is keyed by the name of the dimension recorded on
            // that point, which need not be this one if the point was replaced through
            // IDimensionSegment.
            geometries.Add(new KeyValuePair<String, Geometry>(ConnectionPoint1.Dimension1.Name, (Geometry)ConnectionPoint1.Geometry));
            geometries.Add(new KeyValuePair<String, Geometry>(ConnectionPoint2.Dimension2.Name, (Geometry)ConnectionPoint2.Geometry));

            // The label spans the unshortened connection points, not the protuberance-trimmed
            // line.
            label.AreaHeight = padding;
            label.StartPoint = ConnectionPoint1.Point;
            label.EndPoint = ConnectionPoint2.Point;

            // From here on EditGeometries is allowed and InitializeDimensionSegment returns at
            // once.
            IsInitialized = true;
        }

        /// <summary>
        /// Throws when called before InitializeGeometries, because lineGeometry would not exist
        /// yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void EditGeometries(Double protuberance, Double padding, Boolean ProhibitAnibation = false)
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException();
            }

            Point start = GetStartPoint(protuberance);
            Point end = GetEndPoint(protuberance);
            dimensionLine.StartPoint = start;
            dimensionLine.EndPoint = end;
            // dimensionLine jumps to the new points while lineGeometry animates there over
            // Duration with EasingFunction.
            GeometryAnimationExtensions.Edit(lineGeometry, start, end, Duration, EasingFunction);

            if (ExtensionLine1 == null)
            {
                ConnectionPoint1.EditGeometry(protuberance, Duration, EasingFunction);
            }
            if (ExtensionLine2 == null)
            {
                ConnectionPoint2.EditGeometry(protuberance, Duration, EasingFunction);
            }

            label.AreaHeight = padding;
            label.StartPoint = ConnectionPoint1.Point;
            label.EndPoint = ConnectionPoint2.Point;
        }

        /// <summary>
        /// Snaps each connection point without an extension line back onto its stored pin; in that
        /// case PinPoint1 and the backing field agree, so reading the field directly gives the same
        /// point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ArrangeConnectionPoints()
        {
            if (ExtensionLine1 == null)
            {
                ConnectionPoint1.Point = pinPointValue1.Point;
            }
            if (ExtensionLine2 == null)
            {
                ConnectionPoint2.Point = pinPointValue2.Point;
            }
        }

        /// <summary>
        /// Recomputes Vector from the current pins, moves the connection points if their gap no
        /// longer matches it, and refreshes the target line. It returns whether a move happened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Boolean RearrangeConnectionPoints(Double distance, Double protuberance)
        {
            // Aligned dimensions follow the pins' direction and push the new orientation to both
            // extension lines; others keep Orientation and only update the span length.
            if (isAligned)
            {
                SetVectorAndOientations(GetVector(PinPoint1, PinPoint2, null));
            }
            else
            {
                Vector = GetVector(PinPoint1, PinPoint2, Orientation);
            }

            Boolean rearranged = false;
            // The gap is compared after rounding, so tiny drift does not count. For example,
            // points (0,0) and (10,3) with Vector (10,0) leave (0,3), which triggers a move.
            if (VectorExtensions.Round(ConnectionPoint2.Point - ConnectionPoint1.Point - Vector, Constants.RoundFactor) != default(Vector))
            {
                MoveConnectionPoints(distance);
                rearranged = true;
            }

            // Only the target line is updated; lineGeometry is not animated here.
            dimensionLine.StartPoint = GetStartPoint(protuberance);
            dimensionLine.EndPoint = GetEndPoint(protuberance);
            return rearranged;
        }

        /// <summary>
        /// Returns false while GeometryToAvoid is still the all-zero default rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Boolean AvoidGeometry(Double distance)
        {
            Rect geometry = GeometryToAvoid;
            if (geometry.Equals(new Rect(0d, 0d, 0d, 0d)))
            {
                return false;
            }

            Point startPoint = ConnectionPoint1.Point;
            // The test area is a zero-height strip running along X from the first connection
            // point to the X of the second, in either order.
            Rect dimensionArea = new Rect(startPoint, new Point(ConnectionPoint2.Point.X, startPoint.Y));
            if (!GeometryToAvoid.Intersects(dimensionArea))
            {
                return false;
            }

            // Both ends are pushed along their extension-line vectors by distance, and true tells
            // the caller that they moved.
            ConnectionPoint startConnectionPoint = ConnectionPoint1;
            // Each end moves along its own extension line's vector if it has one, otherwise along
            // the vector derived from Vector.
            startConnectionPoint.Point = startConnectionPoint.Point + (ExtensionLine1 != null ? ExtensionLine1.Vector : GetExtensionLineVector(Vector)) * distance;
            ConnectionPoint endConnectionPoint = ConnectionPoint2;
            endConnectionPoint.Point = endConnectionPoint.Point + (ExtensionLine2 != null ? ExtensionLine2.Vector : GetExtensionLineVector(Vector)) * distance;
            return true;
        }

        /// <summary>
        /// Makes the gap between the connection points equal Vector by moving whichever point lags
        /// along the extension direction up to the other, then calls Extend with distance on that
        /// side's extension line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveConnectionPoints(Double distance)
        {
            Point startPoint = ConnectionPoint1.Point;
            Point endPoint = ConnectionPoint2.Point;
            Vector extensionLineVector = GetExtensionLineVector(Vector);
            // This is the negated gap found by RearrangeConnectionPoints, which calls this only
            // when that gap rounds to nonzero.
            Vector offset = startPoint - (endPoint - Vector);
            offset.Normalize();

            // With start (0,3), end (10,0) and Vector (10,0), offset is (0,1). Extension (0,1)
            // gives length 4, so the end moves to (10,3); extension (0,-1) gives 0, so the start
            // moves to (0,0).
            if ((extensionLineVector + offset).LengthSquared <= 2d)
            {
                ConnectionPoint1.Point = endPoint - Vector;
                if (ExtensionLine1 != null)
                {
                    ExtensionLine1.Extend(distance);
                }
            }
            else
            {
                ConnectionPoint2.Point = startPoint + Vector;
                if (ExtensionLine2 != null)
                {
                    ExtensionLine2.Extend(distance);
                }
            }
        }

        #endregion

        #region IDimensionSegment explicit implementation
        /// <summary>
        /// Exposes the target line rather than the animated lineGeometry.
        /// </summary>
        LineGeometry IDimensionSegment.Geometry => dimensionLine;

        /// <summary>
        /// These setters let other segments swap in shared connection points and extension lines;
        /// replacing an extension line also changes what PinPoint1 and PinPoint2 return.
        /// </summary>
        ConnectionPoint IDimensionSegment.ConnectionPoint1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ConnectionPoint1; } [MethodImpl(MethodImplOptions.NoInlining)] set { ConnectionPoint1 = value; } }

        ConnectionPoint IDimensionSegment.ConnectionPoint2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ConnectionPoint2; } [MethodImpl(MethodImplOptions.NoInlining)] set { ConnectionPoint2 = value; } }

        ExtensionLine IDimensionSegment.ExtensionLine1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ExtensionLine1; } [MethodImpl(MethodImplOptions.NoInlining)] set { ExtensionLine1 = value; } }

        ExtensionLine IDimensionSegment.ExtensionLine2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ExtensionLine2; } [MethodImpl(MethodImplOptions.NoInlining)] set { ExtensionLine2 = value; } }

        Vector IDimensionSegment.Vector { [MethodImpl(MethodImplOptions.NoInlining)] get { return Vector; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Boolean IDimensionSegment.RearrangeConnectionPoints(Double distance, Double protuberance)
        {
            return RearrangeConnectionPoints(distance, protuberance);
        }
        #endregion
    }
}
