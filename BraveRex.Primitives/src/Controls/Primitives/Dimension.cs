using BraveRex.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    /// <summary>Represents a measurement comprising a name, text, pin points, protuberance and a dimension line with callouts and tick marks.</summary>
    public partial class Dimension : ExtendedDimension, IDimensionSegment
    {
        #region private readonly fields
        private readonly bool freeOrientation;
        private readonly PinPoint dimPinPoint1, dimPinPoint2;
        private readonly LineGeometry dimensionLine;
        #endregion

        #region protected readonly fields
        protected readonly List<KeyValuePair<string, Geometry>> geometries;
        protected readonly List<KeyValuePair<string, ILabel>> labels;
        #endregion

        #region private fields
        private ILabel Label;
        private LineGeometry displayLine;
        private ConnectionPoint connectionPoint1, connectionPoint2;
        private ExtensionLine extensionLine1, extensionLine2;
        #endregion

        #region public properties
        /// <summary>Gets the name of the <see cref="Dimension"/> instance.</summary>
        public string Name { get; private set; }
        /// <summary>Gets the text of the <see cref="Dimension"/> instance.</summary>
        public string Text { get; private set; }
        /// <summary>Gets or sets the <see cref="Rect"/> that the instance must avoid when setting its location.</summary>
        public Rect GeometryToAvoid { get; set; }
        /// <summary>Gets the first reference point for the measurement.</summary>
        public PinPoint PinPoint1
        {
            get
            {
                // Read from the extension line, so this is null until InitializeDimensionSegment
                // has run.
                return EL1().PinPoint;
            }
        }
        /// <summary>Gets the second reference point for the measurement.</summary>
        public PinPoint PinPoint2 => EL2().PinPoint;
        #endregion

        #region internal ConnectionPoints and ExtensionLine methods
        /// <summary>Gets or sets the <see cref="ConnectionPoint"/> instance of this instance.</summary>
        internal ConnectionPoint CP1()
        {
            return connectionPoint1;
        }
        /// <summary>Gets or sets the <see cref="ConnectionPoint"/> instance of this instance.</summary>
        internal void CP1(ConnectionPoint value)
        {
            connectionPoint1 = value;
        }

        /// <summary>Gets or sets the <see cref="ConnectionPoint"/> instance of this instance.</summary>
        internal ConnectionPoint CP2()
        {
            return connectionPoint2;
        }
        /// <summary>Gets or sets the <see cref="ConnectionPoint"/> instance of this instance.</summary>
        internal void CP2(ConnectionPoint value)
        {
            connectionPoint2 = value;
        }
        /// <summary>Gets or sets the <see cref="ExtensionLine"/> instance of this instance.</summary>
        internal ExtensionLine EL1()
        {
            return extensionLine1;
        }
        /// <summary>Gets or sets the <see cref="ExtensionLine"/> instance of this instance.</summary>
        internal void EL1(ExtensionLine value)
        {
            extensionLine1 = value;
        }

        /// <summary>Gets or sets the <see cref="ExtensionLine"/> instance of this instance.</summary>
        internal ExtensionLine EL2()
        {
            return extensionLine2;
        }
        /// <summary>Gets or sets the <see cref="ExtensionLine"/> instance of this instance.</summary>
        internal void EL2(ExtensionLine value)
        {
            extensionLine2 = value;
        }
        #endregion

        #region protected internal Properties
        /// <summary>Gets a enumerable of key value pairs of names and <see cref="Geometry"/> instances.</summary>
        protected internal override IEnumerable<KeyValuePair<string, Geometry>> Geometries => geometries;
        /// <summary>Gets a enumerable of names and <see cref="ILabel"/> instances.</summary>
        protected internal override IEnumerable<KeyValuePair<string, ILabel>> Labels => labels;
        protected internal Vector Vector { get; protected set; }
        /// <summary>Sets the value of the <see cref="Vector"/> property and recalculates the orientation.</summary>
        /// <param name="vector">The value to set.</param>
        public void SetVectorAndOientations(Vector vector)
        {
            Vector = vector;
            // Unit length, so GetStartPoint and GetEndPoint move by exactly their argument.
            Orientation = VectorExtensions.Normalise(vector);
            Vector newExtLineVector = DimensionBase.GetExtensionLineVector(vector);
            EL1().OffsetPoint(newExtLineVector);
            EL2().OffsetPoint(newExtLineVector);
        }
        #endregion

        #region constructors
        /// <summary>Initializes a new instance of the the <see cref="Dimension"/> class.</summary>
        /// <param name="name">The name of the instance.</param>
        /// <param name="text">The text of the instance.</param>
        /// <param name="label">An instance of a <see cref="ILabel"/> implementation.</param>
        /// <param name="pinPoint1">The first measurement reference point.</param>
        /// <param name="pinPoint2">The second measurement reference point.</param>
        /// <param name="orientation">The orientation of the instance, or null to derive it from the reference points.</param>
        public Dimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) : this(name, text, label, pinPoint1, pinPoint2, orientation, false) { }
        /// <summary>Initializes a new instance of the the <see cref="Dimension"/> class.</summary>
        /// <param name="name">The name of the instance.</param>
        /// <param name="label">An instance of a <see cref="ILabel"/> implementation.</param>
        /// <param name="pinPoint1">The first measurement reference point.</param>
        /// <param name="pinPoint2">The second measurement reference point.</param>
        /// <param name="orientation">The orientation of the instance, or null to derive it from the reference points.</param>
        public Dimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) : this(name, name, label, pinPoint1, pinPoint2, orientation) { }

        #region methods
        private Point GetStartPoint(double e)
        {
            // Orientation points from CP1 towards CP2, so a positive e moves both ends inward.
            // With CP1 (0,0), CP2 (100,0) and e 5, the line runs from (5,0) to (95,0).
            return CP1().Point + Orientation * e;
        }
        private Point GetEndPoint(double e)
        {
            return CP2().Point - Orientation * e;
        }
        private void label_LabelShifted(object sender, LabelShiftedEventArgs e)
        {
            switch (Label.ShiftDirection)
            {
                case ShiftDirection.Right:
                    // The moved end restarts at the connection point itself, dropping the
                    // protuberance inset at that end. Horizontal shifts use only the shift's X and
                    // keep the point's Y; vertical shifts use only Y. Swap picks the opposite end.
                    if (e.Swap) dimensionLine.StartPoint = CP1().Point - e.Shift;
                    else dimensionLine.EndPoint = new Point(CP2().Point.X + e.Shift.X, CP2().Point.Y);
                    break;
                case ShiftDirection.Left:
                    if (e.Swap) dimensionLine.EndPoint = new Point(CP2().Point.X + e.Shift.X, CP2().Point.Y);
                    else dimensionLine.StartPoint = CP1().Point - e.Shift;
                    break;
                case ShiftDirection.Bottom:
                    if (e.Swap) dimensionLine.EndPoint = CP2().Point + e.Shift;
                    else dimensionLine.StartPoint = new Point(CP1().Point.X, CP1().Point.Y + e.Shift.Y);
                    break;
                case ShiftDirection.Top:
                    if (e.Swap) dimensionLine.StartPoint = new Point(CP1().Point.X, CP1().Point.Y + e.Shift.Y);
                    else dimensionLine.EndPoint = CP2().Point + e.Shift;
                    break;
                // Unknown directions leave both lines untouched.
                default: return;
            }
            // dimensionLine takes the target ends at once. displayLine, the geometry actually
            // drawn, is edited towards them with Duration and EasingFunction.
            displayLine.Edit(dimensionLine.StartPoint, dimensionLine.EndPoint, Duration, EasingFunction);
        }
        void IDimensionSegment.InitializeDimensionSegment()
        {
            // IsInitialized is set only by InitializeGeometries, so repeated calls before that
            // rebuild the extension and connection points.
            if (IsInitialized) return;

            Vector? orientation = freeOrientation ? null : Orientation;
            PinPoint first, second;
            // When mirrored, the second reference point becomes the first, so PinPoint1 then
            // returns the constructor's pinPoint2.
            if (IsMirrored)
            {
                first = dimPinPoint2;
                second = dimPinPoint1;
            }
            else
            {
                first = dimPinPoint1;
                second = dimPinPoint2;
            }
            // Orientation and the extension-line vector both derive from Vector, so Vector must be
            // set first.
            Vector = DimensionBase.GetVector(first, second, orientation);
            Orientation = VectorExtensions.Normalise(Vector);
            Vector extLineVector = DimensionBase.GetExtensionLineVector(Vector);

            EL1(new ExtensionLine(first, extLineVector, freeOrientation));
            ConnectionPoint connectionPoint = new ConnectionPoint(first.Point, 3d);
            connectionPoint.Outgoing = this;
            CP1(connectionPoint);
            EL1().ConnectionPoints.Add(CP1());

            EL2(new ExtensionLine(second, extLineVector, freeOrientation));
            connectionPoint = new ConnectionPoint(second.Point, 3d);
            connectionPoint.Incoming = this;
            CP2(connectionPoint);
            EL2().ConnectionPoints.Add(CP2());
        }
        /// <summary>
        /// Needs InitializeDimensionSegment first, because CP1 and CP2 are read. Clearing first
        /// keeps repeated calls from adding a second display line.
        /// </summary>
        protected internal override void InitializeGeometries(double protuberance, double padding)
        {
            geometries.Clear();
            Point startPoint = GetStartPoint(protuberance);
            Point endPoint = GetEndPoint(protuberance);
            dimensionLine.StartPoint = startPoint;
            dimensionLine.EndPoint = endPoint;
            displayLine = new LineGeometry(startPoint, endPoint);
            geometries.Add(new KeyValuePair<string, Geometry>(Name, displayLine));
            Label.AreaHeight = padding;
            // The label spans the connection points, not the inset line ends.
            Label.StartPoint = CP1().Point;
            Label.EndPoint = CP2().Point;
            IsInitialized = true;
        }
        protected internal override void EditGeometries(double protuberance, double padding, bool ProhibitAnibation = false)
        {
            // displayLine exists only after InitializeGeometries.
            if (!IsInitialized) throw new InvalidOperationException();

            Point startPoint = GetStartPoint(protuberance);
            Point endPoint = GetEndPoint(protuberance);
            dimensionLine.StartPoint = startPoint;
            dimensionLine.EndPoint = endPoint;
            // Editing the existing displayLine keeps the instance held in geometries current.
            displayLine.Edit(startPoint, endPoint, Duration, EasingFunction);
            Label.AreaHeight = padding;
            Label.StartPoint = CP1().Point;
            Label.EndPoint = CP2().Point;
        }
        internal override bool RearrangeConnectionPoints(double distance, double protuberance)
        {
            // A free orientation follows the pin points and re-offsets the extension lines. A
            // fixed one keeps Orientation and recomputes only Vector.
            if (freeOrientation)
                SetVectorAndOientations(DimensionBase.GetVector(PinPoint1, PinPoint2, null));
            else
                Vector = DimensionBase.GetVector(PinPoint1, PinPoint2, Orientation);

            bool value;
            // Rounding to Constants.RoundFactor keeps floating-point noise from counting as
            // misalignment. The result is false only when CP1 to CP2 already equals Vector.
            if ((CP2().Point - CP1().Point - Vector).Round(Constants.RoundFactor) == new Vector()) value = false;
            else
            {
                RearrangeCPs(distance);
                value = true;
            }

            // Only dimensionLine moves here. displayLine keeps its old end points until
            // EditGeometries or a label shift edits it.
            dimensionLine.StartPoint = GetStartPoint(protuberance);
            dimensionLine.EndPoint = GetEndPoint(protuberance);
            return value;
        }
        internal override bool AvoidGeometry(double distance)
        {
            // An all-zero Rect means there is nothing to avoid.
            if (GeometryToAvoid.Equals(new Rect(0, 0, 0, 0))) return false;

            // Zero-height strip along X only, between the points in either order, so any Y
            // difference is ignored.
            Rect rect = new Rect(CP1().Point, new Point(CP2().Point.X, CP1().Point.Y));
            if (GeometryToAvoid.Intersects(rect))
            {
                // Both points move the same distance along their own extension-line vectors.
                CP1().Point = CP1().Point + EL1().Vector * distance;
                CP2().Point = CP2().Point + EL2().Vector * distance;
                return true;
            }
            return false;
        }

        private void RearrangeCPs(double distance)
        {
            Point point1 = CP1().Point;
            Point point2 = CP2().Point;
            Vector extLineVector = DimensionBase.GetExtensionLineVector(Vector);
            // Runs from CP1's aligned position (CP2 minus Vector) to where CP1 actually is. With
            // ext (0,-1), CP1 (0,0), CP2 (100,-10) and Vector (100,0), this is (0,10), normalised
            // to (0,1). The sum is (0,0), so CP1 moves to (0,-10).
            Vector direction = point1 - (point2 - Vector);
            direction.Normalize();

            // With both vectors of unit length, |a + b|² ≤ 2 holds exactly when their dot product
            // is ≤ 0. So CP1 is moved when it lies no further out along the extension direction
            // than its aligned position. Otherwise CP2 is moved, so the lagging point is always
            // pushed outward to match the other.
            if ((extLineVector + direction).LengthSquared <= 2d)
            {
                CP1().Point = point2 - Vector;
                EL1().Offset(distance);
            }
            else
            {
                CP2().Point = point1 + Vector;
                EL2().Offset(distance);
            }
        }
        #endregion
        #endregion

        #region IDimensionSegment implementation
        /// <summary>
        /// Exposes the target line, not the animated displayLine.
        /// </summary>
        LineGeometry IDimensionSegment.Geometry => dimensionLine;
        ConnectionPoint IDimensionSegment.ConnectionPoint1 { get => CP1(); set => CP1(value); }
        ConnectionPoint IDimensionSegment.ConnectionPoint2 { get => CP2(); set => CP2(value); }
        ExtensionLine IDimensionSegment.ExtensionLine1 { get => EL1(); set => EL1(value); }
        ExtensionLine IDimensionSegment.ExtensionLine2 { get => EL2(); set => EL2(value); }
        Vector IDimensionSegment.Vector => Vector;
        bool IDimensionSegment.RearrangeConnectionPoints(double distance, double protuberance) => RearrangeConnectionPoints(distance, protuberance);
        #endregion
    }
}
