/*
 * Builds closed WPF path outlines of a stepped profile by moving one Point through fixed offsets
 * and adding line and quarter-arc segments to a PathFigure. One tracer moves in +Y from start and
 * the other mirrors it in -Y. Each corner the walk reaches is added to the shared points list just
 * before the segment that ends there is created, so the list and the figure's segments move
 * forward together. Each tracer first runs a check and may return before touching the figure or
 * the list. Otherwise it closes the figure and calls AddCenterLines, which centres two dashed axes
 * on points[0] using this.width and this.height.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;


namespace BraveRex.OldControls
{
    public partial class Profile : IDraw
    {
        #region I definitions

        /// <summary>
        /// Traces the outline in this order: right by width, down by height, toe arc, left by span,
        /// root arc, down by length, root arc, right by span, toe arc, down by height, and left by
        /// width, then closes it. For example, start (0,0) with width 10, height 5 and toeRadius 2
        /// gives the points (10,0), (10,5) and (8,7).
        /// </summary>
        private void DrawDownwardProfile(PathFigure figure, Point start, double height, double width, double span, double length) {
            Point point;
            LineSegment line;
            ArcSegment arc;
            Size innerSize;
            Size outerSize;

            // When this check on 520 is true, the method returns before anything is added. The
            // upward tracer returns on the opposite result of its own check.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(520)) {
                return;
            }

            // Each arc's radius matches the offset used for its end point. Inner arcs move by
            // toeRadius on both axes and outer arcs by
            // rootRadius, so each arc spans exactly a quarter circle.
            innerSize = new Size(toeRadius, toeRadius);
            outerSize = new Size(rootRadius, rootRadius);

            // The start is recorded before any corner, because AddCenterLines centres both axes on
            // points[0].
            SetStartPoint(figure, start);
            this.points.Add(start);

            point = new Point(start.X + width, start.Y);
            this.points.Add(point);

            // Point is mutated after every step, so each segment and each list entry is built from
            // its own copy of the current coordinates.
            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            point.Y += height;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            point.X -= toeRadius;
            point.Y += toeRadius;
            this.points.Add(new Point(point.X, point.Y));

            // This is a 90-degree clockwise arc of radius toeRadius with isLargeArc false. In the
            // example above it runs from (10,5) to (8,7), rounding the first inner corner.
            arc = new ArcSegment(
            new Point(point.X, point.Y),
            innerSize,
            90,
            false,
            SweepDirection.Clockwise,
            true);

            AddSegment(figure.Segments, arc);
            point.X -= span;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            // ra is used as the offset here while the following arc uses outerSize. The arc only
            // closes as a quarter circle when ra equals rootRadius.
            point.X -= ra;
            point.Y += ra;
            this.points.Add(new Point(point.X, point.Y));

            // The sweep here is counterclockwise, so this root arc bends the opposite way to the
            // toe arcs.
            arc = new ArcSegment(
            new Point(point.X, point.Y),
            outerSize,
            90,
            false,
            SweepDirection.Counterclockwise,
            true);

            AddSegment(figure.Segments, arc);
            point.Y += length;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            // Here the offset is rootRadius on both axes, so this arc matches outerSize and turns
            // the outline back toward +X.
            point.X += rootRadius;
            point.Y += rootRadius;
            this.points.Add(new Point(point.X, point.Y));

            arc = new ArcSegment(
            new Point(point.X, point.Y),
            outerSize,
            90,
            false,
            SweepDirection.Counterclockwise,
            true);

            AddSegment(figure.Segments, arc);
            point.X += span;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            // This toe arc mirrors the first one on the other side of the span and brings X back
            // by toeRadius.
            point.X += toeRadius;
            point.Y += toeRadius;
            this.points.Add(new Point(point.X, point.Y));

            arc = new ArcSegment(
            new Point(point.X, point.Y),
            innerSize,
            90,
            false,
            SweepDirection.Clockwise,
            true);

            AddSegment(figure.Segments, arc);
            point.Y += height;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            point.X -= width;
            this.points.Add(new Point(point.X, point.Y));

            // This line returns by width to start.X + rootRadius - ra, at a Y far below start.
            // SetClosed then supplies the edge back to start.
            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);

            SetClosed(figure, true);

            // The centre lines are placed only after the whole outline and its points are
            // recorded.
            AddCenterLines();
        }

        /// <summary>
        /// This mirrors the downward trace but starts with the full
        /// this.height rise, then goes back down by height and steps in -Y
        /// afterwards.
        /// </summary>
        private void DrawUpwardProfile(PathFigure figure, Point start, double height, double width, double span, double length) {
            Point point;
            LineSegment line;
            ArcSegment arc;
            Size innerSize;
            Size outerSize;

            // This check on 524 is negated, so the method returns when the call is false.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(524)) {
                return;
            }

            innerSize = new Size(toeRadius, toeRadius);
            outerSize = new Size(rootRadius, rootRadius);

            SetStartPoint(figure, start);
            this.points.Add(start);

            point = new Point(start.X + width, start.Y);
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            // This rise uses this.height rather than height, and that
            // same value sets the vertical centre line's length.
            point.Y += this.height;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            // These segments are added with Segments.Add directly rather than through AddSegment.
            figure.Segments.Add(line);
            // The walk steps back by width to start.X and then drops by height, leaving a net rise
            // of this.height minus height. For example, start (0,0), width 10, this.height 20,
            // height 5 and toeRadius 2 give the points (10,0), (10,20), (0,20), (0,15) and (2,13).
            point.X -= width;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            point.Y -= height;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            // Every arc offset below uses -Y, where the downward trace uses +Y, and the sweep
            // directions are kept the same.
            point.X += toeRadius;
            point.Y -= toeRadius;
            this.points.Add(new Point(point.X, point.Y));

            arc = new ArcSegment(
            new Point(point.X, point.Y),
            innerSize,
            90,
            false,
            SweepDirection.Clockwise,
            true);

            AddSegment(figure.Segments, arc);
            point.X += span;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            point.X += rootRadius;
            point.Y -= rootRadius;
            this.points.Add(new Point(point.X, point.Y));

            arc = new ArcSegment(
            new Point(point.X, point.Y),
            outerSize,
            90,
            false,
            SweepDirection.Counterclockwise,
            true);

            AddSegment(figure.Segments, arc);
            // The length is subtracted here, so this straight run moves toward smaller Y.
            point.Y -= length;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            point.X -= rootRadius;
            point.Y -= rootRadius;
            this.points.Add(new Point(point.X, point.Y));

            arc = new ArcSegment(
            new Point(point.X, point.Y),
            outerSize,
            90,
            false,
            SweepDirection.Counterclockwise,
            true);

            AddSegment(figure.Segments, arc);
            point.X -= span;
            this.points.Add(new Point(point.X, point.Y));

            line = new LineSegment(new Point(point.X, point.Y), true);
            AddSegment(figure.Segments, line);
            // This final toe arc lands toeRadius left of the span end. It is the last recorded
            // point before the figure closes.
            point.X -= toeRadius;
            point.Y -= toeRadius;
            this.points.Add(new Point(point.X, point.Y));

            arc = new ArcSegment(
            new Point(point.X, point.Y),
            innerSize,
            90,
            false,
            SweepDirection.Clockwise,
            true);

            // The last arc ends in the same place a final segment would, and SetClosed closes the figure
            // back to start.
            figure.Segments.Add(arc);

            // Closing makes the figure draw the edge from the last arc's end back to start.
            SetClosed(figure, true);

            AddCenterLines();
        }

        /// <summary>
        /// Replaces axisX and axisY with two dashed lines that cross at points[0]. The points list
        /// must hold at least one entry. It is never cleared here, so points[0] is this call's
        /// start only when the list was empty before the tracer ran.
        /// </summary>
        private void AddCenterLines() {
            Point first;
            Point horizontalStart;
            Point horizontalEnd;
            Point verticalStart;
            Point verticalEnd;

            first = this.points[0];

            // The horizontal line has length this.width and is centred on the first point. For
            // example, first (0,0) with this.width 10 gives a line from (-5,0) to (5,0).
            horizontalStart = new Point(first.X - this.width / 2, first.Y);
            horizontalEnd = new Point(first.X + this.width / 2, first.Y);
            axisX = new DashedLine(horizontalStart, horizontalEnd);

            // The vertical line is centred the same way using
            // this.height; each call replaces any earlier line.
            verticalStart = new Point(first.X, first.Y - this.height / 2);
            verticalEnd = new Point(first.X, first.Y + this.height / 2);
            // The same first point and this.height fix both ends, so with first (0,0) and
            // this.height 20 the line runs from (0,-10) to (0,10).
            axisY = new DashedLine(verticalStart, verticalEnd);
        }
        
        #endregion
    }
}
