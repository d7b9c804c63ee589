using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// Represents a Linear Dimension which consists of two extension lines and a connection line binding everything together.
    /// </summary>
    public partial class Dimension : ExtendedDimension, IDimensionGeometry
    {
        #region Private Variables

        LineGeometry DesignLineGeometry = null;
        LineGeometry ConnectionLineGeometry = null;
        LabelDescription label;
        string name;
        string text;

        PinPoint
            connectionPoint1,
            connectionPoint2;

        ExtensionLine
            extensionLine1,
            extensionLine2;

        List<KeyValuePair<string, Geometry>> geometries;
        List<KeyValuePair<string, LabelDescription>> labels;
        Vector
            vector;

        ShiftOffset shiftAlignment;

        #endregion // Private Variables

        #region Public Properties

        /// <summary>
        /// Gets the Name of the Dimension.
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { name = value; }
        }
        /// <summary>
        /// Gets the Text of the Dimension.
        /// </summary>
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return text; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { text = value; }
        }
        /// <summary>
        /// Sets the padding of the extension lines.
        /// </summary>
        public double Padding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Both extension lines must already be assigned, otherwise setting the padding
                // throws.
                ExtensionLine1.padding = value;
                ExtensionLine2.padding = value;
            }
        }
        /// <summary>
        /// Gets the first measuring point for the Dimension.
        /// </summary>
        public PinPoint PinPoint1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ExtensionLine1.PinPoint; }
        }
        /// <summary>
        /// Gets the second measuring point for the Dimension.
        /// </summary>
        public PinPoint PinPoint2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ExtensionLine2.PinPoint; }
        }

        #endregion // Public Properties

        internal PinPoint ConnectionPoint1 { get { return connectionPoint1; } set { connectionPoint1 = value; } }
        internal PinPoint ConnectionPoint2 { get { return connectionPoint2; } set { connectionPoint2 = value; } }
        internal ExtensionLine ExtensionLine1 { get { return extensionLine1; } set { extensionLine1 = value; } }
        internal ExtensionLine ExtensionLine2 { get { return extensionLine2; } set { extensionLine2 = value; } }

        PinPoint IDimensionGeometry.ConnectionPoint1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return ConnectionPoint1; } [MethodImpl(MethodImplOptions.NoInlining)]set { ConnectionPoint1 = value; } }
        PinPoint IDimensionGeometry.ConnectionPoint2 { [MethodImpl(MethodImplOptions.NoInlining)]get { return ConnectionPoint2; } [MethodImpl(MethodImplOptions.NoInlining)]set { ConnectionPoint2 = value; } }
        ExtensionLine IDimensionGeometry.ExtensionLine1 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{ 
				return ExtensionLine1; 
			} 
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{ 
				ExtensionLine1 = value; 
			} 
		}
		
        ExtensionLine IDimensionGeometry.ExtensionLine2
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{ 
				return ExtensionLine2; 
			} 
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{ 
				ExtensionLine2 = value; 
			} 
		}

		Vector IDimensionGeometry.Vector { get { return Vector; } }
		ShiftOffset IDimensionGeometry.ShiftAlignment { get { return ShiftAlignment; } }
		Point IDimensionGeometry.LineStartPoint { get { return LineStartPoint; } }
		Point IDimensionGeometry.LineEndPoint { get { return LineEndPoint; } }

		/// <summary>
		/// Gets all the geometries of Dimension.
		/// </summary>
        protected internal override List<KeyValuePair<string, Geometry>> Geometries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return geometries; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { geometries = value; }
        }
		/// <summary>
		/// Gets all the labels of Dimension.
		/// </summary>
		protected internal override List<KeyValuePair<string, LabelDescription>> Labels { [MethodImpl(MethodImplOptions.NoInlining)]get { return labels; } [MethodImpl(MethodImplOptions.NoInlining)]protected set { labels = value; } }
		
		/// <summary>
		/// Gets the Vector (+-x,y) which is the general direction of, and the distance between the two measuring points.
		/// </summary>
		protected internal Vector Vector { [MethodImpl(MethodImplOptions.NoInlining)]get { return vector; } [MethodImpl(MethodImplOptions.NoInlining)]protected set { vector = value; } }
		/// <summary>
		/// Gets the ShiftOffset alignment of Dimension. It specifies whether the text should be shifted when the label rect has unpleasant wobbling center.
		/// </summary>
		protected internal ShiftOffset ShiftAlignment { [MethodImpl(MethodImplOptions.NoInlining)]get { return shiftAlignment; } [MethodImpl(MethodImplOptions.NoInlining)]protected set { shiftAlignment = value; } }
		
		/// <summary>
		/// The measuring line reaches protuberance past each connection point along Orientation,
		/// and the end point is moved back by the same amount. For example, with Orientation (0,1),
		/// protuberance 2 and connection points (0,0) and (10,0), the line runs from (0,2) to
		/// (10,-2).
		/// </summary>
		private Point LineStartPoint { get { return ConnectionPoint1.Point + Orientation * protuberance; } }
		private Point LineEndPoint { get { return ConnectionPoint2.Point - Orientation * protuberance; } }
		

		/// <summary>
		/// Creates a new instance of Dimension Class.
		/// </summary>
		/// <param name="name">The Name of the Dimension instance. It can be retrieved from a lookup dictionary (Geometries)</param>
		/// <param name="pinPoint1">The first measuring point of Dimension</param>
		/// <param name="pinPoint2">The second measuring point of Dimension</param>
		/// <param name="shiftAlignment">Specifies whether the text should be shifted when the label rect has unpleasant wobbling center.</param>
		/// <param name="orientation">The orientation of Dimension. Either LeftHanded or RightHanded</param>
		/// <param name="padding">The padding of the extension lines</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Dimension(string name, PinPoint pinPoint1, PinPoint pinPoint2, ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null, double padding = 0)
			: this(name, null, pinPoint1, pinPoint2, shiftAlignment, orientation, padding) { }

		LineGeometry IDimensionGeometry.Geometry { [MethodImpl(MethodImplOptions.NoInlining)]get { return DesignLineGeometry; } }

		/// <summary>
		/// Draws the geometries of Dimension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void InitializeGeometries(double protuberance)
		{
			// Must be stored before LineStartPoint and LineEndPoint are read, since both depend on
			// it.
			this.protuberance = protuberance;
			// DesignLineGeometry has to exist before this call. It is set directly, while the
			// visible connection line is a separate geometry that can be animated.
			DesignLineGeometry.StartPoint = LineStartPoint;
			DesignLineGeometry.EndPoint = LineEndPoint;
			// A new geometry is created and registered under Name. Calling this again adds a
			// second entry to Geometries.
			ConnectionLineGeometry = new LineGeometry(LineStartPoint, LineEndPoint);
			Geometries.Add(new KeyValuePair<string, Geometry>(Name, ConnectionLineGeometry));
			// The label is laid out from the connection points, not from the protruding line ends.
			label = new LabelDescription(Text, ConnectionPoint1.Point, ConnectionPoint2.Point, AlignmentX.Center, AlignmentY.Bottom, ShiftAlignment);
			// The handler is attached only once, here. EditGeometries reuses this label, so it
			// depends on this method having run first.
			label.SpaceChanged += new EventHandler(label_SpaceChanged);
			Labels.Add(new KeyValuePair<string, LabelDescription>(Name, label));
		}

		/// <summary>
		/// Enlarges geometries of Dimension from startPoint and endPoint using the Duration object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration)
		{
			// Only the connection line is changed here. The design line and the label stay where
			// they are.
			ConnectionLineGeometry.Edit(startPoint, endPoint, duration, null);
		}

		/// <summary>
		/// Edits geometries of Dimension using the protuberance and the Duration object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void EditGeometries(Duration duration, double protuberance)
		{
			// Must be stored before LineStartPoint and LineEndPoint are read, since both depend on
			// it.
			this.protuberance = protuberance;
			Point startPoint = LineStartPoint;
			Point endPoint = LineEndPoint;
			DesignLineGeometry.StartPoint = startPoint;
			DesignLineGeometry.EndPoint = endPoint;
			// Only the visible line is animated over the duration. The design line already holds
			// the final position.
			ConnectionLineGeometry.Edit(startPoint, endPoint, duration, null);
			label.Edit(ConnectionPoint1.Point, ConnectionPoint2.Point, duration);
			// Runs the space handler directly, so label spacing is reapplied after every edit and
			// not only when the label raises SpaceChanged.
			label_SpaceChanged(label, new EventArgs());
		}

		bool IDimensionGeometry.RearrangeConnectionPoints(double distance) { return RearrangeConnectionPoints(distance); }

		/// <summary>
		/// Rearrange the connection points (PinPoints) of Dimension. Returns true when the connection points were moved.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override bool RearrangeConnectionPoints(double distance)
		{
			bool rearranged = false;
			// Vector is recomputed from the pin points on every call, so the realignment check
			// always uses the current measuring points.
			Vector = DimensionBase.GetVector(PinPoint1, PinPoint2, Orientation);
			// Rounding to DimensionBase.Decimals keeps floating-point noise from triggering a
			// realignment on every pass. The connection points are only moved when their
			// difference no longer equals Vector.
			if ((ConnectionPoint2.Point - ConnectionPoint1.Point - Vector).Round(DimensionBase.Decimals) != new Vector())
			{
				AdjustConnectionPoints(distance);
				rearranged = true;
			}
			// The design line is refreshed even when nothing was moved, because Vector and the
			// connection points may have changed before this call.
			DesignLineGeometry.StartPoint = LineStartPoint;
			DesignLineGeometry.EndPoint = LineEndPoint;
			return rearranged;
		}

		private void AdjustConnectionPoints(double distance)
		{
			Point point1 = ConnectionPoint1.Point;
			Point point2 = ConnectionPoint2.Point;
			Vector extensionVector = DimensionBase.GetExtensionLineVector(Vector);
			// This is how far the first point is from where it should be relative to the second.
			// For example, with Vector (10,0), point1 (0,0) and point2 (10,3), the deviation is
			// (0,-3), and (0,-1) once normalised.
			Vector deviation = point1 - (point2 - Vector);
			// This never normalises a zero vector on the path from RearrangeConnectionPoints,
			// because that caller only gets here when the rounded deviation is non-zero.
			deviation.Normalize();
			Vector sum = extensionVector + deviation;

			// If both vectors have unit length, a squared sum below 2 means they are more than 90
			// degrees apart. In that case the first point has drifted against the extension
			// direction, so the first point is the one realigned.
			if (sum.LengthSquared < 2)
			{
				// Moves the first connection point so that it sits exactly Vector before the
				// second one. Extension line 1 is then rebuilt at the given distance.
				ConnectionPoint1.Point = point2 - Vector;
				ExtensionLine1.Rearrange(distance);
			}
			else
			{
				// Moves the second connection point so that it sits exactly Vector after the first
				// one. Only extension line 2 is rebuilt.
				ConnectionPoint2.Point = point1 + Vector;
				ExtensionLine2.Rearrange(distance);
			}
		}
	}
}
