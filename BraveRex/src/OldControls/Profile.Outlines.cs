using System.Windows;
using System.Windows.Media;
using BraveRex.Common;

namespace BraveRex.OldControls
{
	public partial class Profile : IDraw
	{
		/// <summary>
		/// Draws an open outline that starts at the top of the far edge, runs left, then down the
		/// full height, then right by Length. Two inner lines are added, each
		/// flangeThickness in from the top and bottom edges.
		/// </summary>
		private void BuildChannelOutline(PathFigure outline, PathFigure upperLine, PathFigure lowerLine, Point origin)
		{
			// The outline is centred on origin.Y. With this.height = 100
			// and origin.Y = 0, the top edge is at -50 and the bottom edge at 50.
			Point corner = new Point(origin.X + extraLength, origin.Y - this.height / 2);
			Point point = new Point(corner.X - extraLength, corner.Y);
			LineSegment segment = new LineSegment(point, true);
			this.points.Add(corner);
			outline.StartPoint = corner;
			this.points.Add(point);
			outline.Segments.Add(segment);

			point = new Point(point.X, point.Y + this.height);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			outline.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			outline.Segments.Add(segment);
			// The figure is left open so the fourth side is not drawn.
			outline.IsClosed = false;

			Point upperStart = new Point(corner.X, corner.Y + flangeThickness);
			this.points.Add(upperStart);
			point = new Point(upperStart.X - extraLength, upperStart.Y);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			upperLine.StartPoint = upperStart;
			upperLine.Segments.Add(segment);
			upperLine.IsClosed = false;

			// This line is measured up from the bottom edge, so it mirrors the upper line around
			// the centre.
			Point lowerStart = new Point(corner.X, corner.Y + this.height - flangeThickness);
			this.points.Add(lowerStart);
			point = new Point(lowerStart.X - extraLength, lowerStart.Y);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			lowerLine.StartPoint = lowerStart;
			lowerLine.Segments.Add(segment);
			lowerLine.IsClosed = false;

			// This reads indices 0 and 1 of this.points as the first
			// corner and the point after it, so the list must be empty when this method starts.
			// Otherwise the centre line is drawn from earlier points.
			Point lineStart = new Point(this.points[1].X, this.points[1].Y + this.height / 2);
			Point lineEnd = new Point(this.points[0].X, this.points[0].Y + this.height / 2);
			axisX = new DashedLine(lineStart, lineEnd);
		}

		/// <summary>
		/// Draws the same three-sided open outline as the channel shape, without the inner lines.
		/// The point list must be empty here too, because the centre line reads indices 0 and 1.
		/// </summary>
		private void BuildBoxOutline(PathFigure figure, Point origin)
		{
			Point corner = new Point(origin.X + extraLength, origin.Y - this.height / 2);
			this.points.Add(corner);
			Point point = new Point(corner.X - extraLength, corner.Y);
			this.points.Add(point);
			LineSegment segment = new LineSegment(point, true);
			figure.StartPoint = corner;
			figure.Segments.Add(segment);

			point = new Point(point.X, point.Y + this.height);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);
			figure.IsClosed = false;

			// The centre line runs horizontally at origin.Y across the width, between the first
			// two recorded corners.
			Point lineStart = new Point(this.points[1].X, this.points[1].Y + this.height / 2);
			Point lineEnd = new Point(this.points[0].X, this.points[0].Y + this.height / 2);
			axisX = new DashedLine(lineStart, lineEnd);
		}

		/// <summary>
		/// The outline height comes from the height argument. The centre line offset below uses
		/// this.width instead.
		/// </summary>
		private void BuildSizedBoxOutline(PathFigure figure, Point origin, double height)
		{
			Point corner = new Point(origin.X + extraLength, origin.Y - height / 2);
			this.points.Add(corner);
			Point point = new Point(corner.X - extraLength, corner.Y);
			this.points.Add(point);
			LineSegment segment = new LineSegment(point, true);
			figure.StartPoint = corner;
			figure.Segments.Add(segment);

			point = new Point(point.X, point.Y + height);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);
			figure.IsClosed = false;

			Point lineStart = new Point(this.points[1].X, this.points[1].Y + this.width / 2);
			Point lineEnd = new Point(this.points[0].X, this.points[0].Y + this.width / 2);
			axisX = new DashedLine(lineStart, lineEnd);
		}

		/// <summary>
		/// This builds the same geometry as BuildSizedBoxOutline.
		/// </summary>
		private void BuildSizedFlatOutline(PathFigure figure, Point origin, double height)
		{
			Point corner = new Point(origin.X + extraLength, origin.Y - height / 2);
			this.points.Add(corner);
			Point point = new Point(corner.X - extraLength, corner.Y);
			this.points.Add(point);
			LineSegment segment = new LineSegment(point, true);
			figure.StartPoint = corner;
			figure.Segments.Add(segment);

			point = new Point(point.X, point.Y + height);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			this.points.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);
			figure.IsClosed = false;

			Point lineStart = new Point(this.points[1].X, this.points[1].Y + this.width / 2);
			Point lineEnd = new Point(this.points[0].X, this.points[0].Y + this.width / 2);
			axisX = new DashedLine(lineStart, lineEnd);
		}

		private void BuildRoundOutline(Point center)
		{
			// A zero here is replaced, so a round section with only one size given is drawn as a
			// circle.
			if (this.width == 0)
				this.width = this.height;
			// A zero here falls back to webThickness.
			if (flangeThickness == 0)
				flangeThickness = webThickness;

			EllipseGeometry outer = new EllipseGeometry(center, this.height / 2, this.width / 2);
			// The inner ellipse shrinks each radius by webThickness. For
			// example, radii of 50 and 30 with a value of 5 give inner radii of 45 and 25.
			EllipseGeometry inner = new EllipseGeometry(center, this.height / 2 - webThickness, this.width / 2 - webThickness);
			// The centre must land at index 0, so the list must be empty on entry. Both centre
			// lines below are read from this point.
			this.points.Add(center);
			// Xor keeps only the area between the two ellipses, which leaves a hollow ring.
			combinedGeometry.GeometryCombineMode = GeometryCombineMode.Xor;
			combinedGeometry.Geometry1 = outer;
			combinedGeometry.Geometry2 = inner;

			// The horizontal centre line spans this.width, the radius
			// used for the Y axis of the ellipse. The vertical line spans
			// this.height.
			Point left = new Point(this.points[0].X - this.width / 2, this.points[0].Y);
			Point right = new Point(this.points[0].X + this.width / 2, this.points[0].Y);
			axisX = new DashedLine(left, right);

			Point top = new Point(this.points[0].X, this.points[0].Y - this.height / 2);
			Point bottom = new Point(this.points[0].X, this.points[0].Y + this.height / 2);
			axisY = new DashedLine(top, bottom);
		}
	}
}
