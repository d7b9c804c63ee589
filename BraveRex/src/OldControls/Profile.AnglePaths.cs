using BraveRex.Common;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.OldControls
{
    /// <summary>
    /// A <see cref="Profile"/> symbol.
    /// </summary>
    public partial class Profile :IDraw
    {
        /// <summary>
        /// Renders the closed outline of the profile and its centre lines.
        /// </summary>
        /// <param name="pathFigure">The <see cref="PathFigure"/> on which to draw the outline.</param>
        /// <param name="startPoint">The start <see cref="Point"/> object geometry.</param>
        /// <param name="geometrySize1">The size of the inner arcs.</param>
        /// <param name="geometrySize2">The size of the outer arcs.</param>
        /// <param name="lineLengthHalf">The first upward move.</param>
        /// <param name="yOffSet">The move to the right of the start point.</param>
        /// <param name="yOffset2">The leftward move after the lower and upper outer arcs.</param>
        /// <param name="itemWidthHalf">The vertical move between the inner and outer arcs.</param>
        /// <param name="rightDemarcatorOffSet">The leftward move across the top.</param>
        private void RenderPath(PathFigure pathFigure, Point startPoint, Size geometrySize1, Size geometrySize2, double lineLengthHalf, double yOffSet, double yOffset2, double itemWidthHalf, double rightDemarcatorOffSet)
        {
            // Begin at the path figure start.
            this.points.Add(pathFigure.StartPoint);

            // Create a point object to the right of the start point.
            Point point = new Point(startPoint.X + yOffSet, startPoint.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            LineSegment lineSegment = new LineSegment(point, true);
            // The outline is a chain of absolute points. Each corner is computed from the previous
            // one, so changing one offset moves every later corner and the straight closing edge.
            pathFigure.Segments.Add(lineSegment);

            // Move up by the half line length.
            point = new Point(point.X, point.Y + lineLengthHalf);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // The points list gets exactly one entry per corner, in drawing order. Anything that
            // reads the corners by position relies on this order.
            pathFigure.Segments.Add(lineSegment);

            // Move up and to the left.
            point = new Point(point.X - toeRadius, point.Y + toeRadius);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a clockwise arc segment using Geometry Size 2.
            ArcSegment arcSegment = new ArcSegment(point, geometrySize2, 90, false, SweepDirection.Clockwise, true);
            // The arc ends at the current point, and its radii come from geometrySize2. isLargeArc
            // is false, so the shorter of the two possible arcs is drawn, and the sweep direction
            // decides which way the corner bulges. The step into this corner moves the same
            // distance on both axes.
            pathFigure.Segments.Add(arcSegment);

            // Move to the left.
            point = new Point(point.X - yOffset2, point.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // After the lower outer arc, the shape steps inward by yOffset2. The matching step
            // after the upper outer arc uses the same value, which keeps the two sides alike.
            pathFigure.Segments.Add(lineSegment);

            // Move up and to the left.
            point = new Point(point.X - rootRadius, point.Y + rootRadius);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a counterclockwise arc segment using Geometry Size 1.
            arcSegment = new ArcSegment(point, geometrySize1, 90, false, SweepDirection.Counterclockwise, true);
            // The inner corners sweep counterclockwise while the outer corners sweep clockwise.
            // Swapping a direction turns that corner inside out.
            pathFigure.Segments.Add(arcSegment);

            // Move up.
            point = new Point(point.X, point.Y + itemWidthHalf);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // The two itemWidthHalf moves, one up here and one down later, cancel each other. This
            // leaves the vertical extent of the closed outline set by lineLengthHalf and the
            // diagonal steps alone.
            pathFigure.Segments.Add(lineSegment);

            // Move up and to the left.
            point = new Point(point.X - toeRadius, point.Y + toeRadius);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a clockwise arc segment using Geometry Size 2.
            arcSegment = new ArcSegment(point, geometrySize2, 90, false, SweepDirection.Clockwise, true);
            // This is the same outer-arc step as before, repeated at the top corner.
            pathFigure.Segments.Add(arcSegment);

            // Move to the left across the top.
            point = new Point(point.X - rightDemarcatorOffSet, point.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // rightDemarcatorOffSet is the only horizontal span across the top that does not
            // repeat on the other side.
            pathFigure.Segments.Add(lineSegment);

            // Move down and to the left.
            point = new Point(point.X - toeRadius, point.Y - toeRadius);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a clockwise arc segment using Geometry Size 2.
            arcSegment = new ArcSegment(point, geometrySize2, 90, false, SweepDirection.Clockwise, true);
            // The diagonal steps going down mirror the ones going up. Up is lineLengthHalf + 2*L +
            // I + itemWidthHalf and down is 2*L + I + itemWidthHalf, so the last corner ends
            // lineLengthHalf above the start.
            pathFigure.Segments.Add(arcSegment);

            // Move down.
            point = new Point(point.X, point.Y - itemWidthHalf);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // This itemWidthHalf move down balances the earlier one up.
            pathFigure.Segments.Add(lineSegment);

            // Move down and to the left.
            point = new Point(point.X - rootRadius, point.Y - rootRadius);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a counterclockwise arc segment using Geometry Size 1.
            arcSegment = new ArcSegment(point, geometrySize1, 90, false, SweepDirection.Counterclockwise, true);
            // This inner arc mirrors the earlier counterclockwise arc.
            pathFigure.Segments.Add(arcSegment);

            // Move to the left.
            point = new Point(point.X - yOffset2, point.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // This is the second yOffset2 inward step, matching the first.
            pathFigure.Segments.Add(lineSegment);

            // Move down and to the left.
            point = new Point(point.X - toeRadius, point.Y - toeRadius);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a clockwise arc segment using Geometry Size 2.
            arcSegment = new ArcSegment(point, geometrySize2, 90, false, SweepDirection.Clockwise, true);
            // No segment is added back to the start. Setting IsClosed draws a straight edge from
            // this last corner to pathFigure.StartPoint.
            pathFigure.Segments.Add(arcSegment);

            // Close the outline.
            pathFigure.IsClosed = true;

            #region Centre lines

            // Create the horizontal centre line through the first point.
            Point leftPoint = new Point(this.points[0].X - this.width / 2, this.points[0].Y);
            // Index 0 is pathFigure.StartPoint only if the points list was empty before this call.
            // Earlier entries would move both centre lines. Each line is centred on that point,
            // with half its length on each side.
            Point rightPoint = new Point(this.points[0].X + this.width / 2, this.points[0].Y);
            // This field is also assigned by FinalendRender and UpperPathRender, so the last of
            // these calls decides which centre line is kept.
            axisX = new DashedLine(leftPoint, rightPoint);

            // Create the vertical centre line through the first point.
            Point bottomPoint = new Point(this.points[0].X, this.points[0].Y - this.height / 2);
            // The vertical line spans this.height in total, half below
            // and half above point 0.
            Point topPoint = new Point(this.points[0].X, this.points[0].Y + this.height / 2);
            // This field is replaced on every call and is not added to.
            axisY = new DashedLine(bottomPoint, topPoint);

            #endregion
        }

        /// <summary>
        /// Renders an end to a given path <paramref name="pathFigure"/>.
        /// </summary>
        /// <param name="pathFigure">The <see cref="PathFigure"/> on which to draw the end.</param>
        /// <param name="startPoint">The start <see cref="Point"/> object geometry.</param>
        private void FinalendRender(PathFigure pathFigure, Point startPoint)
        {
            // Create the end start point to the right of and below the start point.
            Point endStartPoint = new Point(startPoint.X + extraLength, startPoint.Y - this.width / 2);

                // Add the point object to the points list.
                this.points.Add(endStartPoint);

            // Move back to the left.
            Point point = new Point(endStartPoint.X - extraLength, endStartPoint.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Create a line segment to the point.
            LineSegment lineSegment = new LineSegment(point, true);

            // Begin the path figure at the end start point.
            pathFigure.StartPoint = endStartPoint;

            // Add the line segment to the path figure.
            pathFigure.Segments.Add(lineSegment);

            // Move up by the end width.
            point = new Point(point.X, point.Y + this.width);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // The points list records endStartPoint before the corner it leads to, while the
            // figure starts at endStartPoint. This makes index 0 the right end and index 1 the
            // left end.
            pathFigure.Segments.Add(lineSegment);

            // Move to the right by the length value.
            point = new Point(point.X + Length, point.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // The top edge runs Length to the right, independent of the start offset. The bottom
            // edge runs only back to startPoint.X, so the two edges may differ in length.
            pathFigure.Segments.Add(lineSegment);

            // Leave the end open.
            pathFigure.IsClosed = false;

            // Create the centre line of the end.
            Point centreStart = new Point(this.points[1].X, this.points[1].Y + this.width / 2);
            // The line runs along the middle of the end. For example, with startPoint (0,0), an
            // offset of 10 and an end width of 4, the corners are (10,-2), (0,-2), (0,2) and
            // (Length,2), and the centre line runs from (0,0) to (10,0). This holds only if the
            // points list was empty before the call.
            Point centreEnd = new Point(this.points[0].X, this.points[0].Y + this.width / 2);
            // This overwrites any centre line set by RenderPath or UpperPathRender.
            axisX = new DashedLine(centreStart, centreEnd);
        }

        /// <summary>
        /// Renders the upper path figure.
        /// </summary>
        /// <param name="pathFigure">The start <see cref="PathFigure"/> object.</param>
        /// <param name="finalPathFigure">The finish <see cref="PathFigure"/> object.</param>
        /// <param name="startPoint">The start <see cref="Point"/> object geometry.</param>
        private void UpperPathRender(PathFigure pathFigure, PathFigure finalPathFigure, Point startPoint)
        {
            // Create the path start point to the right of and below the start point.
            Point pathStartPoint = new Point(startPoint.X + extraLength, startPoint.Y - this.height / 2);

                // Add the point object to the points list.
                this.points.Add(pathStartPoint);

            // Move back to the left.
            Point point = new Point(pathStartPoint.X - extraLength, pathStartPoint.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Create a line segment to the point.
            LineSegment lineSegment = new LineSegment(point, true);

            // Begin the path figure at the path start point.
            pathFigure.StartPoint = pathStartPoint;

            // Add the line segment to the path figure.
            pathFigure.Segments.Add(lineSegment);

            // Move up by the height.
            point = new Point(point.X, point.Y + this.height);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // The height here is the full this.height. The start was
            // placed half of it below, so the path is centred vertically on startPoint.
            pathFigure.Segments.Add(lineSegment);

            // Move to the right by the length value.
            point = new Point(point.X + Length, point.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the point.
            lineSegment = new LineSegment(point, true);
            // This path is left open, so only the three drawn edges appear, and the right side has
            // no edge.
            pathFigure.Segments.Add(lineSegment);

            // Leave the start path open.
            pathFigure.IsClosed = false;

            // Create the finish start point above the path start point.
            point = new Point(pathStartPoint.X, pathStartPoint.Y + flangeThickness);

                // Add the point object to the points list.
                this.points.Add(point);

            // Begin the finish path figure at the point.
            finalPathFigure.StartPoint = point;

            // Move back to the left.
            point = new Point(point.X - extraLength, point.Y);

                // Add the point object to the points list.
                this.points.Add(point);

            // Add a line segment to the finish path figure.
            lineSegment = new LineSegment(point, true);
            // The finish figure is a single horizontal edge placed
            // flangeThickness above the start edge. Its two corners come
            // after the first four in the points list.
            finalPathFigure.Segments.Add(lineSegment);

            // Leave the finish path open.
            finalPathFigure.IsClosed = false;

            // Create the centre line.
            Point centreStart = new Point(this.points[1].X, this.points[1].Y + this.height / 2);
            // Indices 0 and 1 refer to this method's first two points only when the list was empty
            // on entry. The line runs along the vertical middle of the lower figure.
            Point centreEnd = new Point(this.points[0].X, this.points[0].Y + this.height / 2);
            // This replaces any earlier centre line stored in the same field.
            axisX = new DashedLine(centreStart, centreEnd);
        }
    }
}
