/*
 * Builds WPF path figures for three section outlines of the Profile control: a channel, a beam and
 * a flat. Each method fills PathFigure objects passed in by the caller, setting their start
 * points, line and arc segments and IsClosed. Each method also appends every vertex it computes to
 * the shared points list. After the outline, each method sets the dashed centre-line field axisX,
 * and the beam also sets axisY. The channel and flat methods read indices 0 and 1 of points back
 * to place their centre line, so they depend on the list being empty when they start. The beam
 * method instead relies on the caller having set outline.StartPoint and on the dragStartPoint and
 * width fields.
 */
using System.Windows.Media;
using BraveRex;
using System.Windows;
using Point = System.Windows.Point;

namespace BraveRex.OldControls
{
    /// <summary>
    /// A DI control creating a section profile.
    /// </summary>
    public partial class Profile : IDraw
    {
        /// <summary>
        /// Fills three open figures. The outline is a top edge running extraLength left from start,
        /// a left edge down the full height, and a bottom edge running Length to the right. Two
        /// shorter horizontal lines lie inside it. The method leaves eight points in the list:
        /// indices 0 to 3 for the outline, 4 and 5 for the upper line, and 6 and 7 for the lower
        /// line.
        /// </summary>
        private void DrawChannelProfile(PathFigure outline, PathFigure upperLine, PathFigure lowerLine, Point origin)
        {
            // The point list must be empty on entry. The centre line at the end reads indices 0
            // and 1 as this figure's start and first corner. Example: with origin (0, 0),
            // extraLength = 10 and this.height =
            // 20, start is (10, -10) and the first corner is (0, -10).
            Point start = new Point(origin.X + extraLength, origin.Y - this.height / 2d);
            this.points.Add(start);
            Point current = new Point(start.X - extraLength, start.Y);
            this.points.Add(current);
            LineSegment segment = new LineSegment(current, true);
            outline.StartPoint = start;
            outline.Segments.Add(segment);

            current = new Point(current.X, current.Y + this.height);
            this.points.Add(current);
            // The false isStroked flag keeps the left edge in the geometry but leaves it undrawn,
            // so the visible outline is two separate horizontal strokes.
            segment = new LineSegment(current, false);
            outline.Segments.Add(segment);

            // Unlike the edges before it, this one is offset by Length rather than by
            // extraLength.
            current = new Point(current.X + Length, current.Y);
            this.points.Add(current);
            segment = new LineSegment(current, true);
            outline.Segments.Add(segment);
            // The figure stays open, so no edge joins the bottom-right point back to start.
            outline.IsClosed = false;

            // The upper and lower lines are separate figures, placed
            // flangeThickness in from the top and bottom edges. Their points
            // are appended after the outline's four points, so indices 0 to 3 still belong to the
            // outline.
            Point upperStart = new Point(start.X, start.Y + flangeThickness);
            this.points.Add(upperStart);
            current = new Point(upperStart.X - extraLength, upperStart.Y);
            this.points.Add(current);
            segment = new LineSegment(current, true);
            upperLine.StartPoint = upperStart;
            upperLine.Segments.Add(segment);
            upperLine.IsClosed = false;

            Point lowerStart = new Point(start.X, start.Y + this.height - flangeThickness);
            this.points.Add(lowerStart);
            current = new Point(lowerStart.X - extraLength, lowerStart.Y);
            this.points.Add(current);
            segment = new LineSegment(current, true);
            lowerLine.StartPoint = lowerStart;
            lowerLine.Segments.Add(segment);
            lowerLine.IsClosed = false;

            // Only Direction.Left flips the sign; any other value keeps 1. Take the existing
            // example's points, (10, -10) and (0, -10), with offsetX = 5 and offsetY = 3. With
            // sign 1 the line runs from (-5, 0) to (13, 0). With Left it runs from (5, 0) to (7,
            // 0).
            int sign = 1;
            if (this.direction == Direction.Left)
            {
                sign = -1;
            }

            Point corner = this.points[1];
            // The line runs at mid-height, this.height / 2 below the top
            // corners.
            Point lineStart = new Point(corner.X - offsetX * sign, corner.Y + this.height / 2d);
            corner = this.points[0];
            Point lineEnd = new Point(corner.X + offsetY * sign, corner.Y + this.height / 2d);
            // axisX is replaced on every call, so it reflects only the most recent profile drawn.
            axisX = new DashedLine(lineStart, lineEnd);
        }

        /// <summary>
        /// Outline.StartPoint must already be set, because it is recorded first and the closing
        /// edge returns to it, while every segment is measured from start. The method appends 20
        /// points in all. The walk traces the right half downward and then the left half upward,
        /// mirrored.
        /// </summary>
        private void DrawBeamProfile(PathFigure outline, Point start, double edgeHeight, double startOffset, double horizontalStep, double verticalStep, System.Windows.Size counterclockwiseArcSize, System.Windows.Size clockwiseArcSize)
        {
            this.points.Add(outline.StartPoint);

            // Take start (0, 0), startOffset 20, edgeHeight 2, toeRadius 1, horizontalStep 5,
            // rootRadius 1 and verticalStep 10. The right half visits (20,0), (20,2), (19,3),
            // (14,3), (13,4), (13,14), (14,15), (19,15), (20,16) and (20,18). Total height is
            // 2·edgeHeight + 2·toeRadius + 2·rootRadius + verticalStep, here 18.
            Point current = new Point(start.X + startOffset, start.Y);
            LineSegment line = new LineSegment(current, true);
            this.points.Add(current);
            outline.Segments.Add(line);

            current = new Point(current.X, current.Y + edgeHeight);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            // The end point moves by toeRadius on both axes, but the curve's radii come from
            // clockwiseArcSize rather than toeRadius.
            current = new Point(current.X - toeRadius, current.Y + toeRadius);
            this.points.Add(current);
            ArcSegment arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X - horizontalStep, current.Y);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X - rootRadius, current.Y + rootRadius);
            this.points.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            // The vertical run of verticalStep forms one side of the middle band. With the example
            // numbers, its x of 13 and the mirrored side's x of 7 leave a band startOffset −
            // 2·(toeRadius + horizontalStep + rootRadius) = 6 wide.
            current = new Point(current.X, current.Y + verticalStep);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + rootRadius, current.Y + rootRadius);
            this.points.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X + horizontalStep, current.Y);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + toeRadius, current.Y + toeRadius);
            this.points.Add(current);
            arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X, current.Y + edgeHeight);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            // This bottom edge spans the full startOffset, returning to start.X; in the example it
            // runs from (20,18) to (0,18).
            current = new Point(current.X - startOffset, current.Y);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            // From here the steps mirror the right half upward: (0,16), (1,15), (6,15), (7,14),
            // (7,4), (6,3), (1,3) and finally (0,2).
            current = new Point(current.X, current.Y - edgeHeight);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + toeRadius, current.Y - toeRadius);
            this.points.Add(current);
            arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X + horizontalStep, current.Y);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + rootRadius, current.Y - rootRadius);
            this.points.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X, current.Y - verticalStep);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X - rootRadius, current.Y - rootRadius);
            this.points.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X - horizontalStep, current.Y);
            this.points.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X - toeRadius, current.Y - toeRadius);
            this.points.Add(current);
            arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            // Closing adds the last edge from (start.X, start.Y + edgeHeight) back to
            // outline.StartPoint, which completes the left side of the top bar.
            outline.IsClosed = true;

            // Both centre lines are measured from dragStartPoint and do not
            // use the outline points. Example: with width = 40, the
            // horizontal line spans 20 to each side.
            Point horizontalStart = new Point(dragStartPoint.X - width / 2d, dragStartPoint.Y);
            Point horizontalEnd = new Point(dragStartPoint.X + width / 2d, dragStartPoint.Y);
            axisX = new DashedLine(horizontalStart, horizontalEnd);

            Point verticalStart = new Point(dragStartPoint.X, dragStartPoint.Y - this.height / 2d);
            Point verticalEnd = new Point(dragStartPoint.X, dragStartPoint.Y + this.height / 2d);
            // axisY is assigned only by this method among the three.
            axisY = new DashedLine(verticalStart, verticalEnd);
        }

        /// <summary>
        /// As in the channel, the point list must be empty on entry, because indices 0 and 1 are
        /// read back below. Example: with origin (0, 0), extraLength = 10
        /// and height = 6, the points are (10, -3), (0, -3), (0, 3) and (Length, 3).
        /// </summary>
        private void DrawFlatProfile(PathFigure outline, Point origin, double height)
        {
            Point start = new Point(origin.X + extraLength, origin.Y - height / 2d);
            Point current = new Point(start.X - extraLength, start.Y);
            // Unlike the channel, every edge here is stroked, so the left edge is drawn.
            LineSegment segment = new LineSegment(current, true);
            outline.StartPoint = start;
            this.points.Add(start);
            this.points.Add(current);
            outline.Segments.Add(segment);

            current = new Point(current.X, current.Y + height);
            this.points.Add(current);
            segment = new LineSegment(current, true);
            outline.Segments.Add(segment);

            current = new Point(current.X + Length, current.Y);
            this.points.Add(current);
            segment = new LineSegment(current, true);
            outline.Segments.Add(segment);
            // Left open, with no edge from the end of the bottom run back to start.
            outline.IsClosed = false;

            // Both ends take their x from the first two points, so the line spans only the
            // extraLength stretch; in the summary example it runs from x = 0 to x = 10, not along
            // Length.
            Point corner = this.points[1];
            // The offset here uses width / 2, not height / 2. The
            // line therefore sits at mid-height only when the two are equal.
            Point lineStart = new Point(corner.X, corner.Y + width / 2d);
            corner = this.points[0];
            Point lineEnd = new Point(corner.X, corner.Y + width / 2d);
            axisX = new DashedLine(lineStart, lineEnd);
        }
    }
}
