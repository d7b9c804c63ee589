using System;
using System.Collections.Generic;
using System.Linq;
using BraveRex.OldControls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows;
using BraveRex.Extensions;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using BraveRex.Models;

namespace BraveRex.OldControls.Primitives {
    ///<summary>Represents a bidirectional dimension rendered with from two points, a pair of extension lines and a text.</summary>
    public partial class Dimension : ExtendedDimension, IDimension {

        //a LineGeometry object that represents a path of the primitive 
        private LineGeometry geometry;

        //a LineGeometry object that represents a path of the primitive 
        private LineGeometry geometry2;

        //object of the PrimitiveText
        private LabelDescription label;


        private string name;
        ///<summary>Gets name of the dimension.</summary> 
        public string Name {
            get { return name; }

            private set { name = value; }
        }

        private string text;

        ///<summary>Gets the text of the dimension.</summary>
        public string Text {
            get { return text; }

            private set { text = value; }
        }

        ///<summary>Sets the padding of both extension lines.</summary>
        public double Padding {
            set {
                // Padding can only be set. It needs both extension lines to be assigned, and it
                // writes the same value to each.
                ExtensionLine1.padding = value;
                ExtensionLine2.padding = value;
            }
        }

        ///<summary>Gets the first reference point of the dimension.</summary>
        public PinPoint PinPoint1 {
            get { return ExtensionLine1.PinPoint; }
        }

        ///<summary>Gets the second reference point of the dimension.</summary>
        public PinPoint PinPoint2 {
            get { return ExtensionLine2.PinPoint; }
        }

        private ConnectionPoint connectionPoint1;
        internal ConnectionPoint ConnectionPoint1 {
            get { return connectionPoint1; }

            set { connectionPoint1 = value; }
        }

        /// <summary>Returns the first ConnectionPoint.</summary> 
        ConnectionPoint IDimension.ConnectionPoint1 {
            get { return ConnectionPoint1; }

            set { ConnectionPoint1 = value; }
        }

        private ConnectionPoint connectionPoint2;
        internal ConnectionPoint ConnectionPoint2 {
            get { return connectionPoint2; }

            set { connectionPoint2 = value; }
        }

        /// <summary>Returns the second ConnectionPoint.</summary> 
        ConnectionPoint IDimension.ConnectionPoint2 {
            get { return ConnectionPoint2; }

            set { ConnectionPoint2 = value; }
        }

        private ExtensionLine extensionLine1;
        internal ExtensionLine ExtensionLine1 {
            get { return extensionLine1; }

            set { extensionLine1 = value; }
        }

        ///<summary>Returns a linear geometric primitive founded on a connection point that allows a elongatable line with a text.</summary> 
        ExtensionLine IDimension.ExtensionLine1 {
            get { return ExtensionLine1; }

            set { ExtensionLine1 = value; }
        }

        private ExtensionLine extensionLine2;
        internal ExtensionLine ExtensionLine2 {
            get { return extensionLine2; }

            set { extensionLine2 = value; }
        }

        ///<summary>Returns a linear geometric primitive founded on a connection point that allows a elongatable line with a text.</summary> 
        ExtensionLine IDimension.ExtensionLine2 {
            get { return ExtensionLine2; }

            set { ExtensionLine2 = value; }
        }

        private List<KeyValuePair<string, Geometry>> geometries;

        protected internal override List<KeyValuePair<string, Geometry>> Geometries {
            get { return geometries; }

            protected set { geometries = value; }
        }

        private List<KeyValuePair<string, LabelDescription>> labels;

        protected internal override List<KeyValuePair<string, LabelDescription>> Labels {
            get { return labels; }

            protected set { labels = value; }
        }

        private Vector vector;

        protected internal Vector Vector {
            get { return vector; }

            protected set { vector = value; }
        }

        private ShiftOffset shiftAlignment;
        protected internal ShiftOffset ShiftAlignment {
            get { return shiftAlignment; }

            protected set { shiftAlignment = value; }
        }

        /// <summary>
        /// This exposes geometry2, the geometry that is set directly, not the animated one.
        /// </summary>
        LineGeometry IDimension.Geometry => geometry2;

        Vector IDimension.Vector => Vector;

        ShiftOffset IDimension.ShiftAlignment => ShiftAlignment;

        Point IDimension.LineStartPoint => LineStartPoint;

        Point IDimension.LineEndPoint => LineEndPoint;

        /// <summary>
        /// The line is pulled inward from each connection point by protuberance along Orientation.
        /// For example, points (0,0) and (100,0) with orientation (1,0) and protuberance 5 give a
        /// line from (5,0) to (95,0).
        /// </summary>
        private Point LineStartPoint => ConnectionPoint1.Point + Orientation * protuberance;

        private Point LineEndPoint => ConnectionPoint2.Point - Orientation * protuberance;

        /// <summary>
        /// Creates a new instance of Dimension class.
        /// </summary>
        /// <param name="name">A string used for identification of the primitive in the corresponding DrawingSurface.</param>
        /// <param name="pinPoint1">The first reference point of the dimension.</param>
        /// <param name="pinPoint2">The second reference point of the dimension.</param>
        /// <param name="shiftAlignment">The offset between point and alignment.</param>
        /// <param name="orientation">The bidirectional vector of the orientation of the line.</param>
        /// <param name="padding">The shortest distance between reference point and the beginning or the end of the line.</param>  
        public Dimension(string name, PinPoint pinPoint1, PinPoint pinPoint2,
            ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null, double padding = 0.0)
            : this(name, null, pinPoint1, pinPoint2, shiftAlignment, orientation, padding) {
        }

        /// <summary> Creates complete geometric primitive step by step. </summary>
        /// <param name="protuberance">The length of the line on the both PinPoints that causes the nondependence of the line from the connection points.</param>  
        protected internal override void CreateCompletePrimitive(double protuberance) {
            // This must be stored before LineStartPoint and LineEndPoint are read, because both
            // use it.
            this.protuberance = protuberance;

            geometry2.StartPoint = LineStartPoint;
            geometry2.EndPoint = LineEndPoint;

            // The animated geometry starts at the same ends as geometry2, so the two agree until
            // the first update.
            geometry = new LineGeometry(LineStartPoint, LineEndPoint);

            Geometries.Add(new KeyValuePair<string, Geometry>(Name, geometry));

            // The label spans the connection points themselves, not the line ends shortened by
            // protuberance.
            label = new LabelDescription(Text, ConnectionPoint1.Point, ConnectionPoint2.Point,
                AlignmentX.Center, AlignmentY.Bottom, ShiftAlignment);
            // This subscription lets the label report when its text needs more room than the line
            // gives.
            label.SpaceChanged += label_SpaceChanged;

            Labels.Add(new KeyValuePair<string, LabelDescription>(Name, label));
        }

        /// <summary>Enlarges the geometric primitive from a StartPoint to an EndPoint within the given duration time.</summary>
        /// <param name="startPoint">The first point where the geometry of the primitive will be pulled to.</param>
        /// <param name="endPoint">The last point where the geometry of the primitive will be pulled to.</param>
        /// <param name="duration">Duration time of the process</param> 
        protected override void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration) {
            // No completion callback is passed, so nothing runs when the animation ends.
            geometry.Edit(startPoint, endPoint, duration, null);
        }

        ///<summary>Updates the geometric primitive and its label to the current connection points.</summary> 
        /// <param name="duration">Duration time of the process</param> 
        /// <param name="protuberance">The length of the line on the both PinPoints that causes the nondependence of the line from the connection points.</param>  
        protected internal override void UpdateCompletePrimitive(Duration duration, double protuberance) {
            // This is stored first for the same reason: the line ends below are computed from it.
            this.protuberance = protuberance;
            Point geometryPoint1 = LineStartPoint;
            Point geometryPoint2 = LineEndPoint;

            // geometry2 jumps straight to the target ends while geometry animates there over the
            // duration. IDimension.Geometry exposes geometry2, so callers see the final position
            // at once.
            geometry2.StartPoint = geometryPoint1;
            geometry2.EndPoint = geometryPoint2;
            // The animated geometry receives the same two points that were assigned to geometry2.
            geometry.Edit(geometryPoint1, geometryPoint2, duration, null);

            label.Edit(ConnectionPoint1.Point, ConnectionPoint2.Point, duration);

            // This runs the label's space handler directly after the edit, so the room check
            // happens on every update and not only when the label raises SpaceChanged.
            label_SpaceChanged(label, new EventArgs());
        }
        #region\\ RearrangeConnectionPoints()\\ 
        bool IDimension.RearrangeConnectionPoints(double distance) {
            return RearrangeConnectionPoints(distance);
        }

        /// <summary>
        /// Recalculates the vector of the dimension and moves the connection points when they don't match it.
        /// </summary>
        /// <param name="distance">The Width of the String.</param> 
        /// <returns>Returns true, when the connection points were rearranged, otherwise false.</returns> 
        internal override bool RearrangeConnectionPoints(double distance) {
            bool valueToReturn;

            // Vector is recomputed from the pin points and Orientation on every call, so it
            // follows any pin point movement before the comparison.
            Vector = DimensionBase.GetVector(PinPoint1, PinPoint2, Orientation);

            // Rounding keeps floating point noise from triggering a rearrangement. Only a mismatch
            // that survives rounding to DimensionBase.vectorLength moves the points.
            if ((ConnectionPoint2.Point - ConnectionPoint1.Point - Vector).Round(DimensionBase.vectorLength)
                != default(Vector)) {
                RearrangeExtensionLines(distance);
                valueToReturn = true;
            }
            else {
                valueToReturn = false;
            }
            // This runs in both branches because Vector or a connection point may have changed. It
            // keeps the non-animated geometry in step with the current line ends.
            geometry2.StartPoint = LineStartPoint;
            geometry2.EndPoint = LineEndPoint;
            return valueToReturn;
        }

        /// <summary>
        /// Moves one connection point against the other and elongates the corresponding extension line.
        /// </summary>
        /// <param name="distance">The Width of the String.</param> 
        private void RearrangeExtensionLines(double distance) {
            Point connectionPoint1Point = ConnectionPoint1.Point;
            Point connectionPoint2Point = ConnectionPoint2.Point;
            Vector extensionLineVector = GetExtensionLineVector(Vector);
            // Both points are read before either is moved, so the branches below work from the
            // positions as they were on entry.
            Vector extensionLineShift = connectionPoint1Point - (connectionPoint2Point - Vector);
            // This branch is only reached when the rounded mismatch is non-zero. The unrounded
            // shift is the negated mismatch, so it is normally not a zero vector when normalized.
            extensionLineShift.Normalize();
            Vector extensionLine = extensionLineVector + extensionLineShift;
            // The shift is normalized to length 1 and added to the extension line vector. If that
            // vector also has length 1, the squared sum is 2 + 2·cos of the angle between them. So
            // the test holds when they point at most 90 degrees apart (same direction gives 4,
            // opposite gives 0). Which connection point moves depends on that.
            bool extensionLineNotShorter = extensionLine.LengthSquared >= 2.0;
            if (extensionLineNotShorter) {
                // Connection point 1 stays put and point 2 is placed at exactly point 1 plus
                // Vector. Their difference then equals Vector, and the check in
                // RearrangeConnectionPoints finds no mismatch.
                ConnectionPoint2.Point = connectionPoint1Point + Vector;
                ExtensionLine2.Elongate(distance);
            }
            else {
                // This is the mirror case: point 2 stays put and point 1 is placed at point 2
                // minus Vector.
                ConnectionPoint1.Point = connectionPoint2Point - Vector;
                ExtensionLine1.Elongate(distance);
            }
        }
        #endregion
    }
}
