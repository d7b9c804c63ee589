/*
 * Draws a straight dimension between two pin points as a line offset from the connection points by
 * protuberance along Orientation, with the connection-point marks and a centred label.
 * CreateResources must run before Enlarge: it stores protuberance, builds the line geometry and
 * the label, and appends them and the connection-point geometries to Geometries and Labels.
 * Enlarge then stores a new protuberance and updates those same objects with a duration.
 * Connection points attached to an extension line are left to that line. RearrangeConnectionPoints
 * recomputes Vector and moves one connection point when the spacing no longer matches.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Extensions;
using BraveRex.OldControls.Primitives;
using BraveRex.ResourceDicts;

namespace BraveRex.OldControls.Primitives
{
    public partial class DirectDimension : DimensionBase, IDimension
    {
        private LineGeometry _geometry;
        private LineGeometry _geometryText;
        private LabelDescription _labelDescription;

        private PinPoint _pinPoint1;
        private PinPoint _pinPoint2;

        private string _name;
        private string _text;

        private ConnectionPoint _connectionPoint1;
        private ConnectionPoint _connectionPoint2;

        private ExtensionLine _extensionLine1;
        private ExtensionLine _extensionLine2;

        private List<KeyValuePair<string, Geometry>> _geometries;
        private List<KeyValuePair<string, LabelDescription>> _labels;

        private Vector _vector;
        private ShiftOffset _shiftAlignment;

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

        public PinPoint PinPoint1
        {
            // When an extension line is attached, its pin point wins over the stored field; the
            // setter still writes only the field.
            get { return ExtensionLine1 == null ? _pinPoint1 : ExtensionLine1.PinPoint; }
            set { _pinPoint1 = value; }
        }

        public PinPoint PinPoint2
        {
            get { return ExtensionLine2 == null ? _pinPoint2 : ExtensionLine2.PinPoint; }
            set { _pinPoint2 = value; }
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

        ConnectionPoint IDimension.ConnectionPoint1
        {
            get { return ConnectionPoint1; }
            set { ConnectionPoint1 = value; }
        }

        ConnectionPoint IDimension.ConnectionPoint2
        {
            get { return ConnectionPoint2; }
            set { ConnectionPoint2 = value; }
        }

        ExtensionLine IDimension.ExtensionLine1
        {
            get { return ExtensionLine1; }
            set { ExtensionLine1 = value; }
        }

        ExtensionLine IDimension.ExtensionLine2
        {
            get { return ExtensionLine2; }
            set { ExtensionLine2 = value; }
        }

        LineGeometry IDimension.Geometry
        {
            // Returns the line whose endpoints are assigned directly, not _geometry, which is only
            // changed through Edit with a duration.
            get { return _geometryText; }
        }

        Vector IDimension.Vector
        {
            get { return Vector; }
        }

        ShiftOffset IDimension.ShiftAlignment
        {
            get { return ShiftAlignment; }
        }

        Point IDimension.LineStartPoint
        {
            // Reports the offset start point, not ConnectionPoint1's own position.
            get { return PinPoint1_Changed; }
        }

        Point IDimension.LineEndPoint
        {
            get { return PinPoint2_Changed; }
        }

        protected internal override List<KeyValuePair<string, Geometry>> Geometries
        {
            get { return _geometries; }
            protected set { _geometries = value; }
        }

        protected internal override List<KeyValuePair<string, LabelDescription>> Labels
        {
            get { return _labels; }
            protected set { _labels = value; }
        }

        protected internal Vector Vector
        {
            get { return _vector; }
            protected set { _vector = value; }
        }

        protected internal ShiftOffset ShiftAlignment
        {
            get { return _shiftAlignment; }
            protected set { _shiftAlignment = value; }
        }

        private Point PinPoint1_Changed
        {
            // Example: connection point (10,0), Orientation (0,1) and protuberance 5 give (10,5);
            // the second point subtracts the same offset, so (40,0) gives (40,-5).
            get { return ConnectionPoint1.Point + Orientation * protuberance; }
        }

        private Point PinPoint2_Changed
        {
            get { return ConnectionPoint2.Point - Orientation * protuberance; }
        }

        /// <summary>
        /// Forwards to the fuller constructor, passing null in the position after the name.
        /// </summary>
        public DirectDimension(string name, PinPoint pinPoint1, PinPoint pinPoint2, ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null)
            : this(name, null, pinPoint1, pinPoint2, shiftAlignment, orientation) { }

        protected internal override void CreateResources(double protuberance)
        {
            // Stored first because PinPoint1_Changed and PinPoint2_Changed read it.
            this.protuberance = protuberance;

            // _geometryText must already exist here; only its endpoints are set.
            _geometryText.StartPoint = PinPoint1_Changed;
            _geometryText.EndPoint = PinPoint2_Changed;

            _geometry = new LineGeometry(PinPoint1_Changed, PinPoint2_Changed);
            Geometries.Add(new KeyValuePair<string, Geometry>(Name, _geometry));

            // A connection point on an extension line is not created here, yet its geometry is
            // still added to Geometries below.
            if (ExtensionLine1 == null)
            {
                ConnectionPoint1.CreateResources(protuberance);
            }

            if (ExtensionLine2 == null)
            {
                ConnectionPoint2.CreateResources(protuberance);
            }

            Geometries.Add(new KeyValuePair<string, Geometry>(ConnectionPoint1.Owner.Name, ConnectionPoint1.Geometry));
            Geometries.Add(new KeyValuePair<string, Geometry>(ConnectionPoint2.Dimension.Name, ConnectionPoint2.Geometry));

            // The label spans the unshifted connection points, centred horizontally and
            // bottom-aligned, using ShiftAlignment.
            _labelDescription = new LabelDescription(Text, ConnectionPoint1.Point, ConnectionPoint2
                .Point, AlignmentX.Center, AlignmentY.Bottom, ShiftAlignment);
            _labelDescription.SpaceChanged += label_SpaceChanged;

            Labels.Add(new KeyValuePair<string, LabelDescription>(Name, _labelDescription));
        }

        protected override void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration)
        {
            _geometry.Edit(startPoint, endPoint, duration);
        }

        protected internal override void Enlarge(Duration duration, double protuberance)
        {
            // Stored before the offset points are computed, as in CreateResources.
            this.protuberance = protuberance;

            var startPoint = PinPoint1_Changed;
            var endPoint = PinPoint2_Changed;
            _geometryText.StartPoint = startPoint;
            _geometryText.EndPoint = endPoint;

            // Uses the same offset points just assigned to _geometryText.
            _geometry.Edit(PinPoint1_Changed, PinPoint2_Changed, duration);

            if (ExtensionLine1 == null)
            {
                ConnectionPoint1.Enlarge(duration, protuberance);
            }

            if (ExtensionLine2 == null)
            {
                ConnectionPoint2.Enlarge(duration, protuberance);
            }

            // Requires CreateResources to have run, or _labelDescription is null.
            _labelDescription.Edit(ConnectionPoint1.Point, ConnectionPoint2.Point, duration);
        }

        bool IDimension.RearrangeConnectionPoints(double distance)
        {
            return RearrangeConnectionPoints(distance);
        }

        public void ArrangeConnectionPoints()
        {
            // Reads the fields rather than PinPoint1/PinPoint2, so an extension line's pin point
            // is never copied; points owned by an extension line keep their position.
            if (ExtensionLine1 == null) ConnectionPoint1.Point = _pinPoint1.Point;
            if (ExtensionLine2 == null) ConnectionPoint2.Point = _pinPoint2.Point;
        }

        internal override bool RearrangeConnectionPoints(double distance)
        {
            bool result;
            // Vector must be refreshed before the spacing check and before MoveConnectionPoints,
            // which both read it.
            Vector = GetVector(PinPoint1, PinPoint2, Orientation);
            // Example: points (0,0) and (30,0), Vector (30,0) and a zero GlobalExtension leave
            // (0,0), so nothing moves and false is returned.
            var vector = ConnectionPoint2.Point - ConnectionPoint1.Point - Vector - DimensionBase.GlobalExtension;
            // Exact comparison: any nonzero leftover, however small, triggers a move.
            if (vector != new Vector(0d, 0d))
            {
                MoveConnectionPoints(distance);
                result = true;
            }
            else
            {
                result = false;
            }

            // The text line is refreshed whether or not a point moved.
            _geometryText.StartPoint = PinPoint1_Changed;
            _geometryText.EndPoint = PinPoint2_Changed;
            return result;
        }

        private void MoveConnectionPoints(double distance)
        {
            var point1 = ConnectionPoint1.Point;
            var point2 = ConnectionPoint2.Point;
            var extensionVector = GetExtensionLineVector(Vector);
            // Points from where ConnectionPoint1 should sit, Vector behind point2, to where it is
            // now.
            var direction = point1 - (point2 - Vector);
            direction.Normalize();

            // If extensionVector has length 1, this holds exactly when it and direction are more
            // than 90 degrees apart. A zero direction normalises to NaN, which fails the test and
            // takes the second branch.
            if ((extensionVector + direction).LengthSquared < 2d)
            {
                // Only one point moves per call; here the first is placed Vector behind the second
                // and its extension line grows by distance.
                ConnectionPoint1.Point = point2 - Vector;
                if (ExtensionLine1 != null)
                {
                    ExtensionLine1.Extend(distance);
                }
            }
            else
            {
                // Otherwise the second point is placed Vector ahead of the first, extending its
                // own extension line when present.
                ConnectionPoint2.Point = point1 + Vector;
                if (ExtensionLine2 != null)
                {
                    ExtensionLine2.Extend(distance);
                }
            }
        }
    }
}
