using System.Linq;
using System.Windows;
using System.Windows.Media;
using System;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// A dimension string representing the length of a DimensionConstraint
    /// </summary>
    public class DimensionSegment : IDimensionSegment
    {
        #region members

        /// <summary>
        /// Gets the name of the segment
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the text string that will be displayed in counterpart Diagram
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Gets or sets the point where the dimension points to
        /// </summary>
        public PinPoint Point { get; set; }

        LineGeometry IDimensionSegment.Geometry { get { throw new NotImplementedException(); } }

        private Vector orientation;
        /// <summary>
        /// Gets the orientation of the segment
        /// </summary>
        public Vector Orientation
        {
            get { return this.orientation; }
            private set { this.orientation = value; }
        }

        /// <summary>
        /// Connection points, extension lines and the remaining IDimensionSegment members are
        /// explicit implementations, reachable only through an IDimensionSegment reference, which
        /// is why RearrangeConnectionPoints casts this.
        /// </summary>
        ConnectionPoint IDimensionSegment.ConnectionPoint1
        {
            get { return this._ConnectionPoint1; }
            set { _ConnectionPoint1 = value; }
        }

        ConnectionPoint IDimensionSegment.ConnectionPoint2
        {
            get { return this._ConnectionPoint2; }
            set { this._ConnectionPoint2 = value; }
        }

        ExtensionLine IDimensionSegment.ExtensionLine1
        {
            get { return this._ExtensionLine1; }
            set { this._ExtensionLine1 = value; }
        }

        ExtensionLine IDimensionSegment.ExtensionLine2
        {
            get { return this._ExtensionLine2; }
            set { this._ExtensionLine2 = value; }
        }

        private ConnectionPoint _ConnectionPoint1;
        private ConnectionPoint _ConnectionPoint2;
        private ExtensionLine _ExtensionLine1;
        private ExtensionLine _ExtensionLine2;
        private Vector _Vector;
        #endregion

        #region creator
        /// <summary>
        /// Sets nothing, so Name and Text start null and Orientation and Vector start as the zero
        /// vector.
        /// </summary>
        public DimensionSegment()
        {
        }
        #endregion

        #region method

        /// <summary>
        /// Rearranges the connection points; returns false when no rearrangement is needed
        /// </summary>
        bool IDimensionSegment.RearrangeConnectionPoints(double distance)
        {
            //if both connection points are at the same place, rearrange isn't needed
            if ((((IDimensionSegment)this).ConnectionPoint1).Point == (((IDimensionSegment)this).ConnectionPoint2).Point -((IDimensionSegment)this).Vector)
                return false;

            // Reached when ConnectionPoint1 differs from ConnectionPoint2 shifted back by Vector;
            // with a zero Vector this reduces to comparing the two points directly.
            rearrangeConnectionPoint(distance);

            return true;
        }

        private void rearrangeConnectionPoint(double distance)
        {
        }

        /// <summary>
        /// Lengthen, shorten or shift the line of the segment apart from the extensionlines
        /// </summary>
        ShiftOffset IDimensionSegment.ShiftAlignment
        {
            get { throw new NotImplementedException(); }
        }

        System.Windows.Point IDimensionSegment.LineStartPoint
        {
            get { throw new NotImplementedException(); }
        }

        System.Windows.Point IDimensionSegment.LineEndPoint
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Read-only through the interface; this is the offset subtracted from ConnectionPoint2 in
        /// the rearrangement check.
        /// </summary>
        System.Windows.Vector IDimensionSegment.Vector
        {
            get { return this._Vector; }
        }
        #endregion

    }
}
