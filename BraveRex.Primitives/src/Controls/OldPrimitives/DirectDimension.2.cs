/*
 * Draws a straight dimension between two connection points as a line that is inset from each end
 * by a protuberance along Orientation, with a text label between the points. InitializeGeometries
 * must run first: it creates the line and the label and registers them in Geometries and Labels,
 * which EditGeometries and EnlargeGeometry then animate. RearrangeConnectionPoints compares the
 * current spacing of the connection points with the vector derived from the pin points and moves
 * one point when they differ, passing the change on to the extension line on that side. A second
 * geometry, ExtensionLineGeometry, follows the same inset endpoints and is what the
 * IConnectableBaseElement view exposes.
 */
namespace BraveRex.Controls.OldPrimitives
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Media;
	using BraveRex.Extensions;

	public sealed partial class DirectDimension : DimensionBase, IConnectableBaseElement
	{
		/// <summary>
		/// The name of the dimension
		/// </summary>
		public string Name { get; private set; }

		public string Text { get; private set; }

		/// <summary>
		/// When ExtensionLine1 is attached, its pin point wins over the stored one, so the setter
		/// has no visible effect until the extension line is removed.
		/// </summary>
		public PinPoint PinPoint1
		{
			get => this.ExtensionLine1 != null ? this.ExtensionLine1.PinPoint : this.pinPoint1;
			set => this.pinPoint1 = value;
		}

		public PinPoint PinPoint2
		{
			get => this.ExtensionLine2 != null ? this.ExtensionLine2.PinPoint : this.pinPoint2;
			set => this.pinPoint2 = value;
		}

		LineGeometry Geometry;
		/// <summary>
		/// Kept on the same endpoints as Geometry by every initialize, edit and rearrange step; the
		/// explicit IConnectableBaseElement.Geometry returns this one, not Geometry.
		/// </summary>
		readonly LineGeometry ExtensionLineGeometry;

		LabelDescription Label;
		PinPoint pinPoint1, pinPoint2;
		ConnectionPoint connectionPoint1, connectionPoint2;
		ExtensionLine extensionLine1, extensionLine2;

		protected internal override List<KeyValuePair<string, Geometry>> Geometries { get; protected set; }

		protected internal override List<KeyValuePair<string, LabelDescription>> Labels { get; protected set; }
		Vector vector;
		ShiftOffset shiftOffset;

		internal ConnectionPoint ConnectionPoint1 { get => connectionPoint1; set => connectionPoint1 = value; }
		internal ConnectionPoint ConnectionPoint2 { get => connectionPoint2; set => connectionPoint2 = value; }

		internal ExtensionLine ExtensionLine1 { get => extensionLine1; set => extensionLine1 = value; }
		internal ExtensionLine ExtensionLine2 { get => extensionLine2; set => extensionLine2 = value; }

		internal Vector Vector { get => vector; private set => vector = value; }
		internal ShiftOffset ShiftAlignment { get => shiftOffset; private set => shiftOffset = value; }

		/// <summary>
		/// Insets both ends along Orientation, e.g. points (0,0) and (10,0), Orientation (1,0),
		/// protuberance 2 give a line from (2,0) to (8,0).
		/// </summary>
		private Point LineStartPoint => ConnectionPoint1.Point + Orientation * protuberance;
		private Point LineEndPoint => ConnectionPoint2.Point - Orientation * protuberance;

		public DirectDimension(string name, PinPoint pinPoint1, PinPoint pinPoint2, ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null)
			: this(name, null, pinPoint1, pinPoint2, shiftAlignment, orientation) { }

		/// <summary>
		/// Geometries and Labels gain entries on every call, so repeated calls add duplicate keys
		/// rather than replacing them.
		/// </summary>
		protected internal override void InitializeGeometries(double protuberance)
		{
			this.protuberance = protuberance;

			ExtensionLineGeometry.StartPoint = LineStartPoint;
			ExtensionLineGeometry.EndPoint = LineEndPoint;

			Geometry = new LineGeometry(ConnectionPoint1.Point + Orientation * protuberance, ConnectionPoint2.Point - Orientation * protuberance);
			Geometries.Add(new KeyValuePair<string, Geometry>(Name, Geometry));

			// A connection point builds its own geometry only when no extension line is attached
			// on that side.
			if (ExtensionLine1 == null)
				ConnectionPoint1.InitializeGeometries(protuberance);

			if (ExtensionLine2 == null)
				ConnectionPoint2.InitializeGeometries(protuberance);

			Geometries.Add(new KeyValuePair<string, Geometry>(ConnectionPoint1.Owner.Name, ConnectionPoint1.Geometry));
			Geometries.Add(new KeyValuePair<string, Geometry>(ConnectionPoint2.Parent.Name, ConnectionPoint2.Geometry));

			this.Label = new LabelDescription(Text, ConnectionPoint1.Point, ConnectionPoint2.Point, AlignmentX.Center, AlignmentY.Bottom, ShiftAlignment);
			// The label is subscribed to once here; EditGeometries later moves the same label
			// instead of creating a new one.
			Label.SpaceChanged += this.label_SpaceChanged;
			Labels.Add(new KeyValuePair<string, LabelDescription>(Name, Label));
		}

		protected override void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration)
		{
			this.Geometry.Edit(startPoint, endPoint, duration, null);
		}

		/// <summary>
		/// Repeats the layout of InitializeGeometries with the new protuberance, but animates the
		/// existing geometries and label over duration instead of adding new entries.
		/// </summary>
		protected internal override void EditGeometries(Duration duration, double protuberance)
		{
			Point point1, point2;

			this.protuberance = protuberance;
			point1 = LineStartPoint;
			point2 = LineEndPoint;

			this.ExtensionLineGeometry.StartPoint = point1;
			this.ExtensionLineGeometry.EndPoint = point2;

			this.Geometry.Edit(LineStartPoint, LineEndPoint, duration, null);

			if (ExtensionLine1 == null)
				this.ConnectionPoint1.EditGeometries(duration, protuberance);

			if (ExtensionLine2 == null)
				this.ConnectionPoint2.EditGeometries(duration, protuberance);

			this.Label.Edit(ConnectionPoint1.Point, ConnectionPoint2.Point, duration);
		}

		bool IConnectableBaseElement.RearrangeConnectionPoints(double distance)
			=> RearrangeConnectionPoints(distance);

		/// <summary>
		/// Moves the connection points to the positions of their pin points.
		/// </summary>
		public void ArrangeConnectionPoints()
		{
			if (ExtensionLine1 == null)
				ConnectionPoint1.Point = pinPoint1.Point;

			if (ExtensionLine2 == null)
				ConnectionPoint2.Point = pinPoint2.Point;
		}

		/// <summary>
		/// Returns false when the connection points already sit one Vector apart, after rounding to
		/// RoundingDigits so tiny floating-point drift does not count as a change. In both cases
		/// the extension line geometry is refreshed from the current points.
		/// </summary>
		internal override bool RearrangeConnectionPoints(double distance)
		{
			bool rearranged;

			Vector = GetVector(PinPoint1, PinPoint2, Orientation);

			var difference = VectorExtensions.Round(ConnectionPoint2.Point - ConnectionPoint1.Point - Vector, DimensionBase.RoundingDigits);
			if (difference == default(Vector))
			{
				rearranged = false;
			}
			else
			{
				this.ShiftAlignmentInternal(distance);
				rearranged = true;
			}

			ExtensionLineGeometry.StartPoint = LineStartPoint;
			ExtensionLineGeometry.EndPoint = LineEndPoint;

			return rearranged;
		}

		/// <summary>
		/// shift is the unit direction from where point1 should be (point2 - Vector) to where it
		/// is. If extensionLineVector is also of unit length, a squared length of the sum under 2
		/// means the two point in opposing directions. Example: point1 (0,0), point2 (10,3), Vector
		/// (10,0) give shift (0,-1); with extensionLineVector (0,1) the sum is (0,0), so
		/// ConnectionPoint1 moves to (0,3). Otherwise ConnectionPoint2 moves to point1 + Vector.
		/// </summary>
		private void ShiftAlignmentInternal(double distance)
		{
			Point point1 = ConnectionPoint1.Point;
			Point point2 = ConnectionPoint2.Point;

			Vector extensionLineVector = GetExtensionLineVector(Vector);
			Vector shift = point1 - (point2 - Vector);
			shift.Normalize();

			Vector sum = extensionLineVector + shift;

			if (sum.LengthSquared < 2)
			{
				ConnectionPoint1.Point = point2 - Vector;

				// Only the extension line on the side that moved is rearranged, so it follows its
				// connection point.
				if (ExtensionLine1 != null)
					ExtensionLine1.RearrangeConnectionPoints(distance);
			}
			else
			{
				ConnectionPoint2.Point = point1 + Vector;

				if (ExtensionLine2 != null)
					ExtensionLine2.RearrangeConnectionPoints(distance);
			}
		}

		LineGeometry IConnectableBaseElement.Geometry => this.ExtensionLineGeometry;
		ConnectionPoint IConnectableBaseElement.ConnectionPoint1 { get => this.ConnectionPoint1; set => this.ConnectionPoint1 = value; }
		ConnectionPoint IConnectableBaseElement.ConnectionPoint2 { get => this.ConnectionPoint2; set => this.ConnectionPoint2 = value; }
		ExtensionLine IConnectableBaseElement.ExtensionLine1 { get => this.ExtensionLine1; set => this.ExtensionLine1 = value; }
		ExtensionLine IConnectableBaseElement.ExtensionLine2 { get => this.ExtensionLine2; set => this.ExtensionLine2 = value; }
		Vector IConnectableBaseElement.Vector => this.Vector;
		ShiftOffset IConnectableBaseElement.ShiftAlignment => this.ShiftAlignment;

		Point IConnectableBaseElement.LineStartPoint => LineStartPoint;
		Point IConnectableBaseElement.LineEndPoint => LineEndPoint;
	}
}
