/*
 * Models one dimension segment drawn between two connection points. Each end is pushed along
 * Orientation by protuberance, and the results are the line's two end points. Two line geometries
 * are kept for that line: one is animated and registered in Geometries for drawing, and the other
 * is set at once and handed out through IDimensionSegment. InitializeGeometries must run first,
 * because it creates the animated geometry and the label that EditGeometries and EnlargeGeometry
 * later move. RearrangeConnectionPoints recomputes Vector from the pin points. When the connection
 * points no longer differ by Vector, it moves one of them and has the matching extension line
 * rearrange as well.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    public partial class Dimension : ExtendedDimension, IDimensionSegment
    {
        /// <summary>
        /// _geometry is created in InitializeGeometries and animated, while _lineGeometry gets new
        /// end points at once on every initialize, edit and rearrange. After EnlargeGeometry the
        /// two can hold different end points, since that method only animates _geometry.
        /// </summary>
        private LineGeometry _geometry;
        private LineGeometry _lineGeometry;

        private LabelDescription _label;

        private string _name;
        private string _text;

        private ConnectionPoint _connectionPoint1;
        private ConnectionPoint _connectionPoint2;

        private ExtensionLine _extensionLine1;
        private ExtensionLine _extensionLine2;

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        public string Text
        {
            get { return _text; }
            private set { _text = value; }
        }

        /// <summary>
        /// This property is write-only. It forwards the value to both extension lines, so both must
        /// be assigned before it is set.
        /// </summary>
        public double Padding
        {
            set
            {
                ExtensionLine1.padding = value;
                ExtensionLine2.padding = value;
            }
        }

        /// <summary>
        /// Pin points are not stored on the dimension; they are read from the extension lines.
        /// </summary>
        public PinPoint PinPoint1
        {
            get { return ExtensionLine1.PinPoint; }
        }

        public PinPoint PinPoint2
        {
            get { return ExtensionLine2.PinPoint; }
        }

        internal ConnectionPoint ConnectionPoint1
        {
            get { return _connectionPoint1; }
            set { _connectionPoint1 = value; }
        }

        internal ConnectionPoint ConnectionPoint2
        {
            get { return _connectionPoint2; }
            set { _connectionPoint2 = value; }
        }

        internal ExtensionLine ExtensionLine1
        {
            get { return _extensionLine1; }
            set { _extensionLine1 = value; }
        }

        internal ExtensionLine ExtensionLine2
        {
            get { return _extensionLine2; }
            set { _extensionLine2 = value; }
        }

        protected internal override List<KeyValuePair<string, Geometry>> Geometries { get; protected set; }
        protected internal override List<KeyValuePair<string, LabelDescription>> Labels { get; protected set; }

        protected internal Vector Vector { get; protected set; }
        protected internal ShiftOffset ShiftAlignment { get; protected set; }

        /// <summary>
        /// Recomputed on every read from the current connection point, Orientation and
        /// protuberance. For example, a point (0,0), Orientation (0,1) and protuberance 2 give
        /// (0,2). SecondEndPoint subtracts instead, so the two ends shift in opposite directions.
        /// </summary>
        private System.Windows.Point FirstEndPoint
        {
            get { return ConnectionPoint1.Point + Orientation * protuberance; }
        }

        private System.Windows.Point SecondEndPoint
        {
            get { return ConnectionPoint2.Point - Orientation * protuberance; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Dimension"/> class without text, defining offset as automatic, no orientation and zero padding by default.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="pinPoint1">The pin point of the first end point.</param>
        /// <param name="pinPoint2">The pin point of the second end point.</param>
        /// <param name="shiftAlignment">The shift alignment of the label.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="padding">The padding.</param>
        public Dimension(String name, PinPoint pinPoint1, PinPoint pinPoint2, 
                         ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null, double padding = 0.0) 
            : this(name, /*text=*/null, pinPoint1, pinPoint2, shiftAlignment, orientation, padding)
        {
        }
        
        protected internal override void InitializeGeometries(double protuberance)
        {
            // Stored before the end points are read, because FirstEndPoint and SecondEndPoint both
            // use this field.
            this.protuberance = protuberance;

            _lineGeometry.StartPoint = FirstEndPoint;
            _lineGeometry.EndPoint = SecondEndPoint;

            // This geometry is the one that is animated through Edit, while _lineGeometry is set
            // directly and exposed through IDimensionSegment.Geometry.
            _geometry = new LineGeometry(FirstEndPoint, SecondEndPoint);
            // Geometries and Labels must already hold lists. Entries are keyed by Name, and a
            // repeated call adds further entries instead of replacing the old ones.
            Geometries.Add(new KeyValuePair<string, Geometry>(Name, _geometry));

            // The label spans the raw connection points, not the protuberance-shifted end points,
            // and is centred horizontally and bottom-aligned.
            _label = new LabelDescription(Text, ConnectionPoint1.Point, 
                                          ConnectionPoint2.Point, AlignmentX.Center, 
                                          AlignmentY.Bottom, ShiftAlignment);
            _label.SpaceChanged += label_SpaceChanged;

            Labels.Add(new KeyValuePair<string, LabelDescription>(Name, _label));
        }

        /// <summary>
        /// Only _geometry is animated here; _lineGeometry keeps its last end points until the next
        /// edit or rearrange.
        /// </summary>
        protected override void EnlargeGeometry(System.Windows.Point startPoint, System.Windows.Point endPoint, Duration duration)
        {
            _geometry.Edit(startPoint, endPoint, duration);
        }

        protected internal override void EditGeometries(Duration duration, double protuberance)
        {
            this.protuberance = protuberance;

            System.Windows.Point startPoint = FirstEndPoint;

            var endPoint = SecondEndPoint;

            _lineGeometry.StartPoint = startPoint;
            _lineGeometry.EndPoint = endPoint;

            _geometry.Edit(startPoint, endPoint, duration);
            // The label is animated to the connection points over the same duration as the line.
            _label.Edit(ConnectionPoint1.Point, ConnectionPoint2.Point, duration);

            // The space-changed handler is called directly, after the label has been given its new
            // points, just as the SpaceChanged event would call it.
            label_SpaceChanged(_label, new EventArgs());
        }

        bool IDimensionSegment.RearrangeConnectionPoints(double distance)
        {
            return RearrangeConnectionPoints(distance);
        }

        internal override bool RearrangeConnectionPoints(double distance)
        {
            bool rearranged = false;

            // Vector is refreshed first, because both the mismatch test below and
            // RearrangeExtensionLines use it.
            Vector = DimensionBase.GetVector(PinPoint1, PinPoint2, Orientation);

            // Tests whether ConnectionPoint2 minus ConnectionPoint1 equals Vector once rounded to
            // DimensionBase.decimals places. For example, points (0,0) and (10,5) with Vector
            // (10,0) leave (0,5), so one point is moved. Rounding keeps tiny floating-point
            // differences from causing a move.
            if ((ConnectionPoint2.Point - ConnectionPoint1.Point - Vector).Round(DimensionBase.decimals) != default(Vector))
            {
                RearrangeExtensionLines(distance);

                rearranged = true;
            }

            // Resynced whether or not a point moved, so the exposed geometry matches the current
            // end points in both cases.
            _lineGeometry.StartPoint = FirstEndPoint;
            _lineGeometry.EndPoint = SecondEndPoint;

            return rearranged;
        }

        private void RearrangeExtensionLines(double distance)
        {
            System.Windows.Point firstPoint = ConnectionPoint1.Point,
                                 secondPoint = ConnectionPoint2.Point;

            Vector extensionVector = DimensionBase.GetExtensionLineVector(Vector);

            // direction points from where ConnectionPoint1 would have to be to match Vector
            // (secondPoint - Vector) to where it actually is. This method runs only when the
            // rounded mismatch is non-zero, so direction is never the zero vector when it is
            // normalized.
            Vector direction = firstPoint - (secondPoint - Vector);
            direction.Normalize();

            Vector sum = extensionVector + direction;

            // With direction of length 1, the squared length of the sum is |e|² + 1 + 2 e·d. If
            // extensionVector also has length 1, this falls below 2 exactly when the two vectors
            // are more than 90 degrees apart; ConnectionPoint1 is then moved, and otherwise
            // ConnectionPoint2 is. In the example above, direction is (0,-1); with an extension
            // vector of (0,1) the sum is (0,0), so ConnectionPoint1 moves to (0,5).
            if (sum.LengthSquared < 2d)
            {
                ConnectionPoint1.Point = secondPoint - Vector;
                ExtensionLine1.RearrangeConnectionPoints(distance);
            }
            else
            {
                ConnectionPoint2.Point = firstPoint + Vector;
                ExtensionLine2.RearrangeConnectionPoints(distance);
            }
        }

        /// <summary>
        /// Gets the geometry.
        /// </summary>
        /// <value>The geometry.</value>
        LineGeometry IDimensionSegment.Geometry
        {
            // Returns the directly set geometry, not the animated one registered in Geometries.
            get { return _lineGeometry; }
        }

        /// <summary>
        /// Gets the first connection point.
        /// </summary>
        /// <value>The first connection point.</value>
        ConnectionPoint IDimensionSegment.ConnectionPoint1
        {
            get { return ConnectionPoint1; }
            set { ConnectionPoint1 = value; }
        }

        /// <summary>
        /// Gets the second connection point.
        /// </summary>
        /// <value>The second connection point.</value>
        ConnectionPoint IDimensionSegment.ConnectionPoint2
        {
            get { return ConnectionPoint2; }
            set { ConnectionPoint2 = value; }
        }

        /// <summary>
        /// Gets the first extension line.
        /// </summary>
        /// <value>The first extension line.</value>
        ExtensionLine IDimensionSegment.ExtensionLine1
        {
            get { return ExtensionLine1; }
            set { ExtensionLine1 = value; }
        }

        /// <summary>
        /// Gets the second extension line.
        /// </summary>
        /// <value>The second extension line.</value>
        ExtensionLine IDimensionSegment.ExtensionLine2
        {
            get { return ExtensionLine2; }
            set { ExtensionLine2 = value; }
        }

        /// <summary>
        /// Gets the vector.
        /// </summary>
        /// <value>The vector.</value>
        Vector IDimensionSegment.Vector
        {
            get { return Vector; }
        }

        /// <summary>
        /// Gets the shift alignment.
        /// </summary>
        /// <value>The shift alignment.</value>
        ShiftOffset IDimensionSegment.ShiftAlignment
        {
            get { return ShiftAlignment; }
        }

        /// <summary>
        /// Gets the line start point.
        /// </summary>
        /// <value>The line start point.</value>
        System.Windows.Point IDimensionSegment.LineStartPoint
        {
            // Computed on each read, so callers see the current shifted end points even while
            // _geometry is still animating.
            get { return FirstEndPoint; }
        }

        /// <summary>
        /// Gets the line end point.
        /// </summary>
        /// <value>The line end point.</value>
        System.Windows.Point IDimensionSegment.LineEndPoint
        {
            get { return SecondEndPoint; }
        }
    }
}
