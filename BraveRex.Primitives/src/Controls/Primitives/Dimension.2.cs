/*
 * Builds and updates one dimension segment: a measured line between two pin points, each carried
 * by an extension line that ends at a connection point. InitializeDimensionSegment picks the start
 * and end pins (swapped when mirrored), derives the measurement Vector and its normalised
 * Orientation, and creates both extension lines and connection points. InitializeGeometries must
 * run next, because EditGeometries throws until it sets IsInitialized. The line is held twice:
 * lineGeometry is the published, animated geometry, while dimensionLineGeometry holds the target
 * end points that rearranging, label shifts and IDimensionSegment.Geometry work with.
 */
using BraveRex.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using BraveRex.Extensions;
using System.Windows.Media.Animation;
using System.Runtime.CompilerServices;
using BraveRex.Controls.Primitives;


namespace BraveRex.Controls.Primitives
{
    public partial class Dimension : ExtendedDimension, IDimensionSegment
    {
        /// <summary>
        /// When false, the current Orientation is passed to GetVector as a fixed direction; when
        /// true, GetVector gets no direction and rearranging recomputes Orientation and the
        /// extension line vectors.
        /// </summary>
        private readonly bool isAvoidable;
        private readonly PinPoint pinPoint1, pinPoint2;
        /// <summary>
        /// Replaced on each InitializeGeometries call, and that instance is the one added to
        /// geometries; later moves go through its animated Edit.
        /// </summary>
        private LineGeometry lineGeometry;
        private readonly LineGeometry dimensionLineGeometry;
        private ILabel label;
        protected readonly List<KeyValuePair<string, Geometry>> geometries;
        protected readonly List<KeyValuePair<string, ILabel>> labels;
        public string Name { get; private set; }
        public string Text { get; private set; }
        public Rect GeometryToAvoid { get; set; }
        /// <summary>
        /// Reads the start point of ExtensionLine1, so it is unusable before
        /// InitializeDimensionSegment creates the extension lines and follows whichever pin that
        /// line was built on.
        /// </summary>
        public PinPoint PinPoint1 { get { return (PinPoint) ExtensionLine1.StartPoint; } }
        public PinPoint PinPoint2 { get { return (PinPoint) ExtensionLine2.StartPoint; } }
        internal ConnectionPoint ConnectionPoint1 { get; set; }
        internal ConnectionPoint ConnectionPoint2 { get; set; }
        internal ExtensionLine ExtensionLine1 { get; set; }
        internal ExtensionLine ExtensionLine2 { get; set; }
        protected internal override IEnumerable<KeyValuePair<string, Geometry>> Geometries { get { return geometries; } }
        protected internal override IEnumerable<KeyValuePair<string, ILabel>> Labels { get { return labels; } }
        protected internal Vector Vector { get; protected set; }
        /// <summary>
        /// Keeps both extension lines on one shared vector derived from the new measurement vector,
        /// so their connection points move in step.
        /// </summary>
        public void SetVectorAndOientations(Vector vector)
        {
            Vector extensionLineVector;

            Vector = vector;
            Orientation = vector.Normalise();
            extensionLineVector = DimensionBase.GetExtensionLineVector(vector);
            ExtensionLine1.Vector = extensionLineVector;
            ExtensionLine2.Vector = extensionLineVector;
        }
        public Dimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            : this(name, text, label, pinPoint1, pinPoint2, orientation, false)
        { }

        public Dimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            : this(name, name, label, pinPoint1, pinPoint2, orientation)
        {
        }

        #region Geometry Initialization
        /// <summary>
        /// The start moves by e along Orientation and the end by e against it: with Orientation
        /// (1,0), points (0,0) and (10,0) and e = 2, the line runs from (2,0) to (8,0).
        /// </summary>
        private Point GetStartPoint(double e)
        {
            return (ConnectionPoint1.Point) + (Orientation * e);
        }

        private Point GetEndPoint(double e)
        {
            return (ConnectionPoint2.Point) - (Orientation * e);
        }

        /// <summary>
        /// Moves one end of the target line to make room for a shifted label, then animates the
        /// drawn line to match.
        /// </summary>
        private void OnLabelShifted(object sender, LabelShiftedEventArgs e)
        {
            switch (label.ShiftDirection)
            {
                case ShiftDirection.Top:
                    // Top with Swap moves the start exactly as Bottom without Swap does; vertical
                    // cases take only the shift's Y for the start, but the whole shift for the
                    // end.
                    if (e.Swap)
                    {
                        dimensionLineGeometry.StartPoint = new Point(ConnectionPoint1.Point.X, ConnectionPoint1.Point.Y + e.Shift.Y);
                    }
                    else
                    {
                        dimensionLineGeometry.EndPoint = ConnectionPoint2.Point + e.Shift;
                    }
                    break;
                case ShiftDirection.Bottom:
                    if (e.Swap)
                    {
                        dimensionLineGeometry.EndPoint = ConnectionPoint2.Point + e.Shift;
                    }
                    else
                    {
                        dimensionLineGeometry.StartPoint = new Point(ConnectionPoint1.Point.X, ConnectionPoint1.Point.Y + e.Shift.Y);
                    }
                    break;
                // Horizontal cases mirror this: the end takes only the shift's X, while the start
                // is moved by the negated whole shift.
                case ShiftDirection.Left:
                    if (e.Swap)
                    {
                        dimensionLineGeometry.EndPoint = new Point(ConnectionPoint2.Point.X + e.Shift.X, ConnectionPoint2.Point.Y);
                    }
                    else
                    {
                        dimensionLineGeometry.StartPoint = ConnectionPoint1.Point - e.Shift;
                    }
                    break;
                case ShiftDirection.Right:
                    if (e.Swap)
                    {
                        dimensionLineGeometry.StartPoint = ConnectionPoint1.Point - e.Shift;
                    }
                    else
                    {
                        dimensionLineGeometry.EndPoint = new Point(ConnectionPoint2.Point.X + e.Shift.X, ConnectionPoint2.Point.Y);
                    }
                    break;
                default:
                    // An unlisted direction returns before the edit, leaving both geometries
                    // unchanged.
                    return;
            }

            lineGeometry.Edit(dimensionLineGeometry.StartPoint, dimensionLineGeometry.EndPoint, Duration, EasingFunction);
        }

        void IDimensionSegment.InitializeDimensionSegment()
        {
            Vector? vector = null;
            PinPoint startPinPoint, endPinPoint;
            Vector _vector;
            ConnectionPoint connectionPoint;

            // Returns early once InitializeGeometries has set IsInitialized, so the extension
            // lines and connection points are built only before that.
            if (this.IsInitialized)
            { return; }

            if (!isAvoidable)
            { vector = Orientation; }

            // A mirrored dimension measures from pinPoint2 to pinPoint1, which reverses Vector and
            // Orientation.
            if (this.IsMirrored)
            {
                startPinPoint = pinPoint2;
                endPinPoint = pinPoint1;
            }
            else
            {
                startPinPoint = pinPoint1;
                endPinPoint = pinPoint2;
            }

            Vector = DimensionBase.GetVector(startPinPoint, endPinPoint, vector);
            Orientation = Vector.Normalise();
            _vector = DimensionBase.GetExtensionLineVector(Vector);

            ExtensionLine1 = new ExtensionLine(startPinPoint, _vector, isAvoidable);
            // Each connection point starts exactly on its pin, so ConnectionPoint2 -
            // ConnectionPoint1 begins as the pin-to-pin difference.
            connectionPoint = new ConnectionPoint(startPinPoint.Point, 3d);
            connectionPoint.AddDimensionSegment((IDimensionSegment)this);
            ConnectionPoint1 = connectionPoint;
            ExtensionLine1.ConnectionPoints.Add(ConnectionPoint1);

            ExtensionLine2 = new ExtensionLine(endPinPoint, _vector, isAvoidable);
            connectionPoint = new ConnectionPoint(endPinPoint.Point, 3d);
            connectionPoint.RegisterDimension(this);
            ConnectionPoint2 = connectionPoint;
            ExtensionLine2.ConnectionPoints.Add(ConnectionPoint2);
        }
        protected internal override void InitializeGeometries(double protuberance, double padding)
        {
            Point point1, point2;

            // Clearing first keeps repeated initialisation from adding a second entry under the
            // same Name.
            geometries.Clear();
            point1 = GetStartPoint(protuberance);
            point2 = GetEndPoint(protuberance);
            dimensionLineGeometry.StartPoint = point1;
            dimensionLineGeometry.EndPoint = point2;

            lineGeometry = new LineGeometry(point1, point2);
            geometries.Add(new KeyValuePair<string, Geometry>(Name, lineGeometry));

            // The label spans the connection points themselves, not the line ends shortened by
            // protuberance.
            label.AreaHeight = padding;
            label.StartPoint = ConnectionPoint1.Point;
            label.EndPoint = ConnectionPoint2.Point;
            IsInitialized = true;
        }
        /// <summary>
        /// Same end points as InitializeGeometries, but the existing lineGeometry is animated with
        /// Duration and EasingFunction instead of being replaced.
        /// </summary>
        protected internal override void EditGeometries(double protuberance, double padding, bool ProhibitAnibation = false)
        {
            Point a, b;

            if (!IsInitialized)
            {
                throw new InvalidOperationException();
            }

            a = GetStartPoint(protuberance);
            b = GetEndPoint(protuberance);
            dimensionLineGeometry.StartPoint = a;
            dimensionLineGeometry.EndPoint = b;

            lineGeometry.Edit(a, b, Duration, EasingFunction);

            label.AreaHeight = padding;
            label.StartPoint = ConnectionPoint1.Point;
            label.EndPoint = ConnectionPoint2.Point;
        }
        /// <summary>
        /// Recomputes Vector from the current pins and returns true only when the connection points
        /// had to be realigned to it.
        /// </summary>
        internal override bool RearrangeConnectionPoints(double distance, double protuberance)
        {
            bool _return;

            if (isAvoidable)
            {
                SetVectorAndOientations(DimensionBase.GetVector(PinPoint1, PinPoint2, null));
            }
            else
            {
                Vector = DimensionBase.GetVector(PinPoint1, PinPoint2, Orientation);
            }

            // Rounding with Constants.RoundFactor treats tiny floating-point differences as
            // already aligned, so no move happens for them.
            if ((ConnectionPoint2.Point - ConnectionPoint1.Point - Vector).Round(Constants.RoundFactor) == default(Vector))
            {
                _return = false;
            }
            else
            {
                AlignConnectionPoints(distance);
                _return = true;
            }

            // Only the target geometry is updated here; the drawn lineGeometry is left unchanged.
            dimensionLineGeometry.StartPoint = GetStartPoint(protuberance);
            dimensionLineGeometry.EndPoint = GetEndPoint(protuberance);
            return _return;
        }
        #endregion
        #region Utility Methods
        /// <summary>
        /// Returns true only when both connection points were pushed out by distance along their
        /// extension vectors.
        /// </summary>
        internal override bool IncreaseExtensionLengths(double distance)
        {
            bool _return;

            Rect rect, toAvoid;

            toAvoid = GeometryToAvoid;

            // A default Rect, zero-sized at the origin, means nothing is set to avoid.
            if (toAvoid.Equals(new Rect(0d, 0d, 0d, 0d)))
            {
                _return = false;
            }
            else
            {
                _return = false;
                // This rect spans from ConnectionPoint1 to ConnectionPoint2's X at
                // ConnectionPoint1's Y, so it has zero height and ignores ConnectionPoint2's Y.
                rect = new Rect(ConnectionPoint1.Point, new Point(ConnectionPoint2.Point.X, ConnectionPoint1.Point.Y));

                if (GeometryToAvoid.Intersects(rect))
                {
                    ConnectionPoint1.Point = ConnectionPoint1.Point + ExtensionLine1.Vector * distance;
                    ConnectionPoint2.Point = ConnectionPoint2.Point + ExtensionLine2.Vector * distance;
                    _return = true;
                }
            }

            return _return;
        }
        /// <summary>
        /// Moves whichever connection point lags behind the other along the extension direction so
        /// the two differ by exactly Vector, then extends that point's extension line by distance.
        /// </summary>
        private void AlignConnectionPoints(double distance)
        {
            Point point1;
            Point point2;
            Vector vector1;
            Vector vector2;

            point1 = ConnectionPoint1.Point;
            point2 = ConnectionPoint2.Point;
            vector1 = DimensionBase.GetExtensionLineVector(Vector);
            // Points from where ConnectionPoint1 should be (point2 - Vector) to where it is.
            // Example: Vector (10,0), extension vector (0,-1), point1 (0,0), point2 (10,-5) gives
            // (0,5), normalised (0,1).
            vector2 = point1 - (point2 - Vector);
            vector2.Normalize();

            // For unit vectors the sum's squared length is 2 + 2·cos(angle), so this holds when
            // they are at least 90° apart; in the example the sum is (0,0), and ConnectionPoint1
            // moves out to (0,-5).
            if ((vector1 + vector2).LengthSquared <= 2d)
            {
                ConnectionPoint1.Point = point2 - Vector;
                ExtensionLine1.Extend(distance);
            }
            else
            {
                ConnectionPoint2.Point = point1 + Vector;
                ExtensionLine2.Extend(distance);
            }
        }
        #endregion

        /// <summary>
        /// Exposes the target line, not the animated lineGeometry, so callers see end points before
        /// any animation finishes.
        /// </summary>
        LineGeometry IDimensionSegment.Geometry { get { return dimensionLineGeometry; } }
        ConnectionPoint IDimensionSegment.ConnectionPoint1 { get { return ConnectionPoint1; } set { ConnectionPoint1 = value; } }
        ConnectionPoint IDimensionSegment.ConnectionPoint2 { get { return ConnectionPoint2; } set { ConnectionPoint2 = value; } }
        ExtensionLine IDimensionSegment.ExtensionLine1 { get { return ExtensionLine1; } set { ExtensionLine1 = value; } }
        ExtensionLine IDimensionSegment.ExtensionLine2 { get { return ExtensionLine2; } set { ExtensionLine2 = value; } }
        Vector IDimensionSegment.Vector { get { return Vector; } }
        bool IDimensionSegment.RearrangeConnectionPoints(double distance, double protuberance)
        {
            return RearrangeConnectionPoints(distance, protuberance);
        }
    }
}
