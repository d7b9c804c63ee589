/*
 * Models a straight dimension segment between two connection points, drawn as a line inset from
 * each point by protuberance along Orientation. InitializeGeometries builds the line, the
 * connection point geometries and a centred label, and registers them in the Geometries and Labels
 * lists. EditGeometries later moves all of them over a Duration. RearrangeConnectionPoints
 * compares the connection points with the pin-to-pin vector and moves one point when they
 * disagree. On a side with an attached extension line, that line supplies the pin point and this
 * segment leaves that connection point's initialization and editing to it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
	public sealed partial class DirectDimension : DimensionBase, IDimensionSegment
	{
		/// <summary>
		/// Animated line registered under Name; created in InitializeGeometries, so EnlargeGeometry
		/// and EditGeometries need that call first.
		/// </summary>
		LineGeometry _geometry;
		/// <summary>
		/// Always holds the final endpoints without animation; exposed as
		/// IDimensionSegment.Geometry.
		/// </summary>
		readonly LineGeometry _lineGeometry;
		/// <summary>
		/// Label spanning the two connection points; created in InitializeGeometries and moved in
		/// EditGeometries.
		/// </summary>
		LabelDescription _byLabelDescription;
		PinPoint _pinPoint1;
		PinPoint _pinPoint2;

		public string Name { get; private set; }

		public string Text { get; private set; }

		/// <summary>
		/// Gets or sets the first pin point connected to the dimension's first extension line.
		/// </summary>
		/// <value>The first pin point associated with this dimension.</value>
		public PinPoint PinPoint1
		{
			get
			{
				// The setter's value is seen only while no ExtensionLine1 is attached.
				return ExtensionLine1 != null ? ExtensionLine1.PinPoint : _pinPoint1;
			}
			set
			{
				_pinPoint1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the second pin point connected to the dimension's second extension line.
		/// </summary>
		/// <value>The second pin point associated with this dimension.</value>
		public PinPoint PinPoint2
		{
			get
			{
				return ExtensionLine2 != null ? ExtensionLine2.PinPoint : _pinPoint2;
			}
			set
			{
				_pinPoint2 = value;
			}
		}

		ConnectionPoint _connectionPoint1;
		internal ConnectionPoint ConnectionPoint1
		{
			get
			{
				return this._connectionPoint1;
			}
			set
			{
				this._connectionPoint1 = value;
			}
		}

		ConnectionPoint _connectionPoint2;
		internal ConnectionPoint ConnectionPoint2
		{
			get
			{
				return this._connectionPoint2;
			}
			set
			{
				this._connectionPoint2 = value;
			}
		}

		ExtensionLine _extensionLine1;
		internal ExtensionLine ExtensionLine1
		{
			get
			{
				return this._extensionLine1;
			}
			set
			{
				this._extensionLine1 = value;
			}
		}

		ExtensionLine _extensionLine2;
		internal ExtensionLine ExtensionLine2
		{
			get
			{
				return this._extensionLine2;
			}
			set
			{
				this._extensionLine2 = value;
			}
		}

		List<KeyValuePair<string, Geometry>> _geometries;
		protected internal override List<KeyValuePair<string, Geometry>> Geometries
		{
			get
			{
				return this._geometries;
			}
			protected set
			{
				this._geometries = value;
			}
		}

		List<KeyValuePair<string, LabelDescription>> _labels;
		protected internal override List<KeyValuePair<string, LabelDescription>> Labels
		{
			get
			{
				return this._labels;
			}
			protected set
			{
				this._labels = value;
			}
		}

		Vector _vector;
		internal Vector Vector
		{
			get
			{
				return this._vector;
			}
			private set
			{
				this._vector = value;
			}
		}

		ShiftOffset _shiftAlignment;
		internal ShiftOffset ShiftAlignment
		{
			get
			{
				return this._shiftAlignment;
			}
			private set
			{
				this._shiftAlignment = value;
			}
		}

		Point LineStartPoint
		{
			get
			{
				// Example: ConnectionPoint1 at (0,0), Orientation (1,0), protuberance 2 gives
				// (2,0); LineEndPoint with ConnectionPoint2 at (10,0) gives (8,0).
				return this.ConnectionPoint1.Point + this.Orientation * this.protuberance;
			}
		}

		Point LineEndPoint
		{
			get
			{
				return this.ConnectionPoint2.Point - this.Orientation * this.protuberance;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DirectDimension"/> class.
		/// </summary>
		/// <param name="name">Unique identifier.</param>
		/// <param name="pinPoint1">Pin point 1.</param>
		/// <param name="pinPoint2">Pin point 2.</param>
		/// <param name="shiftAlignment">The shift alignment direction.</param>
		/// <param name="orientation">The orientation of the dimension.</param>
		public DirectDimension(string name, PinPoint pinPoint1, PinPoint pinPoint2, ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null)
			: this(name, null, pinPoint1, pinPoint2, shiftAlignment, orientation) { }

		/// <summary>
		/// Stores protuberance before anything reads LineStartPoint or LineEndPoint. Each call
		/// appends new entries to Geometries and Labels and subscribes the handler again.
		/// </summary>
		protected internal override void InitializeGeometries(double protuberance)
		{
			this.protuberance = protuberance;
			this._lineGeometry.StartPoint = this.LineStartPoint;
			this._lineGeometry.EndPoint = this.LineEndPoint;
			this._geometry = new LineGeometry(this.LineStartPoint, this.LineEndPoint);
			this.Geometries.Add(new KeyValuePair<string, Geometry>(Name, this._geometry));
			if (ExtensionLine1 == null)
				this.ConnectionPoint1.Initialize(protuberance);
			if (ExtensionLine2 == null)
				this.ConnectionPoint2.Initialize(protuberance);
			// Both connection point geometries are added whether this segment or an extension line
			// initialized them, keyed by the names of the elements beside the line.
			this.Geometries.Add(new KeyValuePair<string, Geometry>(this.ConnectionPoint1.FollowingElement.Name, this.ConnectionPoint1.Geometry));
			this.Geometries.Add(new KeyValuePair<string, Geometry>(this.ConnectionPoint2.PrecedingElement.Name, this.ConnectionPoint2.Geometry));
			// Anchored on the connection points rather than the inset line ends, centred and
			// bottom-aligned, offset per ShiftAlignment.
			this._byLabelDescription = new LabelDescription(this.Text, this.ConnectionPoint1.Point, this.ConnectionPoint2.Point, System.Windows.Media.AlignmentX.Center, System.Windows.Media.AlignmentY.Bottom, this.ShiftAlignment);
			this._byLabelDescription.SpaceChanged += label_SpaceChanged;
			this.Labels.Add(new KeyValuePair<string, LabelDescription>(Name, this._byLabelDescription));
		}

		/// <summary>
		/// Animates only the drawn line; _lineGeometry and the label keep their positions.
		/// </summary>
		protected override void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration)
		{
			this._geometry.Edit(startPoint, endPoint, duration);
		}

		protected internal override void EditGeometries(Duration duration, double protuberance)
		{
			// Set first because LineStartPoint and LineEndPoint depend on it.
			this.protuberance = protuberance;
			var startPoint = this.LineStartPoint;
			var endPoint = this.LineEndPoint;
			// _lineGeometry takes the final points at once while _geometry is edited over the
			// duration, so IDimensionSegment.Geometry reports the target position.
			this._lineGeometry.StartPoint = startPoint;
			this._lineGeometry.EndPoint = endPoint;
			this._geometry.Edit(this.LineStartPoint, this.LineEndPoint, duration);
			if (ExtensionLine1 == null)
				this.ConnectionPoint1.Edit(duration, protuberance);
			if (ExtensionLine2 == null)
				this.ConnectionPoint2.Edit(duration, protuberance);
			// Runs after the connection points are edited, so the label follows their new
			// positions.
			this._byLabelDescription.Edit(this.ConnectionPoint1.Point, this.ConnectionPoint2.Point, duration);
		}

		bool IDimensionSegment.RearrangeConnectionPoints(double distance)
		{
			return this.RearrangeConnectionPoints(distance);
		}

		/// <summary>
		/// Snaps connection points onto their own pins, skipping sides owned by an extension line.
		/// </summary>
		public void ArrangeConnectionPoints()
		{
			if (ExtensionLine1 == null)
				this.ConnectionPoint1.Point = this._pinPoint1.Point;
			if (ExtensionLine2 == null)
				this.ConnectionPoint2.Point = this._pinPoint2.Point;
		}

		/// <summary>
		/// Returns true only when a connection point was moved. Rounding to DimensionBase.decimals
		/// treats tiny floating-point gaps as already aligned. _lineGeometry is refreshed either
		/// way, but _geometry is not, so a later EditGeometries call is needed to animate the
		/// change.
		/// </summary>
		internal override bool RearrangeConnectionPoints(double distance)
		{
			bool flag;
			this.Vector = DimensionBase.GetVector(this.PinPoint1, this.PinPoint2, this.Orientation);
			if ((this.ConnectionPoint2.Point - this.ConnectionPoint1.Point - this.Vector).Round(DimensionBase.decimals) == new Vector())
			{
				flag = false;
			}
			else
			{
				ShiftConnectionPoints(distance);
				flag = true;
			}
			this._lineGeometry.StartPoint = this.LineStartPoint;
			this._lineGeometry.EndPoint = this.LineEndPoint;
			return flag;
		}

		/// <summary>
		/// vector2 is the unit direction from where point1 should be (point2 - Vector) to where it
		/// is. For two unit vectors the sum's squared length is 2 + 2·cos of their angle. Example:
		/// Vector (10,0), point1 (0,0), point2 (10,3) gives vector2 (0,-1). With vector1 (0,1) the
		/// sum is (0,0), below 2, so point1 moves to (0,3). With vector1 (0,-1) it is 4, so point2
		/// moves to (10,0).
		/// </summary>
		void ShiftConnectionPoints(double e)
		{
			var point1 = this.ConnectionPoint1.Point;
			var point2 = this.ConnectionPoint2.Point;
			var vector1 = DimensionBase.GetExtensionLineVector(this.Vector);
			var vector2 = point1 - (point2 - this.Vector);
			vector2.Normalize();
			if ((vector1 + vector2).LengthSquared < 2.0)
			{
				this.ConnectionPoint1.Point = point2 - this.Vector;
				// The moved side's extension line is told to follow with the same distance.
				if (this.ExtensionLine1 != null)
					this.ExtensionLine1.RearrangeConnectionPoints(e);
			}
			else
			{
				this.ConnectionPoint2.Point = point1 + this.Vector;
				if (this.ExtensionLine2 != null)
					this.ExtensionLine2.RearrangeConnectionPoints(e);
			}
		}

		/// <summary>
		/// The explicit IDimensionSegment members forward to the internal ones, giving callers
		/// through the interface the same state.
		/// </summary>
		LineGeometry IDimensionSegment.Geometry
		{
			get
			{
				return this._lineGeometry;
			}
		}

		ConnectionPoint IDimensionSegment.ConnectionPoint1
		{
			get
			{
				return this.ConnectionPoint1;
			}
			set
			{
				this.ConnectionPoint1 = value;
			}
		}

		ConnectionPoint IDimensionSegment.ConnectionPoint2
		{
			get
			{
				return this.ConnectionPoint2;
			}
			set
			{
				this.ConnectionPoint2 = value;
			}
		}

		ExtensionLine IDimensionSegment.ExtensionLine1
		{
			get
			{
				return this.ExtensionLine1;
			}
			set
			{
				this.ExtensionLine1 = value;
			}
		}

		ExtensionLine IDimensionSegment.ExtensionLine2
		{
			get
			{
				return this.ExtensionLine2;
			}
			set
			{
				this.ExtensionLine2 = value;
			}
		}

		Vector IDimensionSegment.Vector
		{
			get
			{
				return this.Vector;
			}
		}

		ShiftOffset IDimensionSegment.ShiftAlignment
		{
			get
			{
				return this.ShiftAlignment;
			}
		}

		Point IDimensionSegment.LineStartPoint
		{
			get
			{
				return this.LineStartPoint;
			}
		}

		Point IDimensionSegment.LineEndPoint
		{
			get
			{
				return this.LineEndPoint;
			}
		}
	}
}
