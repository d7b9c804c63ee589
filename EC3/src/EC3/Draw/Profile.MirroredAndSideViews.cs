/*
 * Builds WPF path figures for a profile drawing: two mirrored cross-sections on either side of a
 * center point, a side view split into two parts with a gap between them, and a single side view
 * with an inner edge. Each method takes PathFigure objects from the caller, sets their start
 * points and appends line and arc segments. It also appends every vertex, in drawing order, to the
 * shared point list BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ. The two side-view methods then replace
 * the dashed line in EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE, building it from the first two entries
 * of that list, so the result depends on what the list held before the call. Each method first
 * runs the same guard call and may return before touching any figure.
 */
using System.Windows;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
        #region Methods

        /// <summary>
        /// Draws two mirrored profiles, one on each side of the center point.
        /// </summary>
        /// <param name="leftFigure">PathFigure used for representing the left profile.</param>
        /// <param name="rightFigure">PathFigure used for representing the right profile.</param>
        /// <param name="center">Center point.</param>
        /// <param name="height">Height.</param>
        /// <param name="outerLength">Length of the outer horizontal edge.</param>
        /// <param name="innerLength">Length of the inner horizontal edge.</param>
        /// <param name="innerHeight">Height of the inner vertical edge.</param>
        /// <param name="topLength">Length of the top horizontal edge.</param>
        private void DrawMirroredProfiles(PathFigure leftFigure, PathFigure rightFigure, Point center, double height, double outerLength, double innerLength, double innerHeight, double topLength)
        {
            // The method returns without drawing when this call with 2416 yields false; the
            // side-view methods below use the opposite test, returning when their call yields
            // true.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2416))
            {
                return;
            }

            // Both start points sit half of ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP left and right of
            // the center and half of IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF above it, because WPF's
            // y axis grows downward. For example, center (100,100), 40 and 10 give (80,95) and
            // (120,95).
            var leftStart = new Point(center.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, center.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            var rightStart = new Point(center.X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, center.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            leftFigure.StartPoint = leftStart;
            rightFigure.StartPoint = rightStart;

            // The corner arcs use circles of radius rs and ra; each arc's end point comes from the
            // diagonal offsets below, not from these sizes.
            var raSize = new Size(ra, ra);
            var rsSize = new Size(rs, rs);

            //Left profile
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(leftStart);

            // The left profile is traced from its start point: inward by outerLength, down by the
            // full height field, then back outward by topLength. With the example above and
            // outerLength 15, height 10 and topLength 5, this gives (95,95), (95,105) and
            // (90,105).
            var segPoint = new Point(leftStart.X + outerLength, leftStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X, segPoint.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X - topLength, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new LineSegment(segPoint, true));

            // The end point moves by the same amount on both axes, so this arc turns a corner
            // diagonally up and outward.
            segPoint = new Point(segPoint.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, segPoint.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new ArcSegment(segPoint, rsSize, 90, false, SweepDirection.Clockwise, true));

            // The vertical inner edge rises by innerHeight; a negative value would make it descend
            // instead.
            segPoint = new Point(segPoint.X, segPoint.Y - innerHeight);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new LineSegment(segPoint, true));

            // This arc turns the opposite way to the rs arcs (counterclockwise here), which gives
            // the inner corner its concave shape.
            segPoint = new Point(segPoint.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, segPoint.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new ArcSegment(segPoint, raSize, 90, false, SweepDirection.Counterclockwise, true));

            segPoint = new Point(segPoint.X - innerLength, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new LineSegment(segPoint, true));

            // The last arc ends at a point that IsClosed then joins back to leftStart with a
            // straight edge. That point is innerLength plus the offsets used in these steps away
            // from it, not leftStart itself.
            segPoint = new Point(segPoint.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, segPoint.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            leftFigure.Segments.Add(new ArcSegment(segPoint, rsSize, 90, false, SweepDirection.Clockwise, true));
            // Segments are appended, so a figure that already holds segments keeps them, and the
            // closing edge runs from this last point to the figure's start point.
            leftFigure.IsClosed = true;

            //Right profile
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(rightStart);

            // The right profile repeats the left steps with every x offset negated. Mirroring
            // reverses the turning direction, so every ArcSegment below swaps Clockwise and
            // Counterclockwise to keep the corners curving the same way on screen.
            segPoint = new Point(rightStart.X - outerLength, rightStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X, segPoint.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X + topLength, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new LineSegment(segPoint, true));

            // This is the mirror of the left rs arc: the x step is added and the sweep is
            // counterclockwise.
            segPoint = new Point(segPoint.X + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, segPoint.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new ArcSegment(segPoint, rsSize, 90, false, SweepDirection.Counterclockwise, true));

            segPoint = new Point(segPoint.X, segPoint.Y - innerHeight);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, segPoint.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new ArcSegment(segPoint, raSize, 90, false, SweepDirection.Clockwise, true));

            segPoint = new Point(segPoint.X + innerLength, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, segPoint.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            rightFigure.Segments.Add(new ArcSegment(segPoint, rsSize, 90, false, SweepDirection.Counterclockwise, true));
            // After both profiles, the point list has gained 18 points: 9 for the left profile
            // followed by 9 for the right.
            rightFigure.IsClosed = true;
        }

        /// <summary>
        /// Draws the side view of two parts separated by a gap.
        /// </summary>
        /// <param name="lowerFigure">PathFigure used for representing the lower part.</param>
        /// <param name="upperFigure">PathFigure used for representing the upper part.</param>
        /// <param name="center">Center point.</param>
        /// <param name="thickness">Thickness.</param>
        private void DrawSplitSideView(PathFigure lowerFigure, PathFigure upperFigure, Point center, double thickness)
        {
            // The method returns without drawing when this call with 2420 yields true.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2420))
            {
                return;
            }

            // The two base points sit on the center's vertical line, offset up and down so the
            // parts leave a gap of ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF between them. With center
            // y 100, thickness 4 and a gap of 2, the lower part spans y 95 to 99 and the upper
            // part spans 101 to 105.
            var lowerBase = new Point(center.X, center.Y - thickness / 2 - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2);
            var upperBase = new Point(center.X, center.Y + thickness / 2 + ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2);

            //Lower part
            var startPoint = new Point(lowerBase.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, lowerBase.Y - thickness / 2);
            // The start point lies IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN to the right of the base
            // point on the part's top edge. The first line runs back left to the base x.
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(startPoint);
            var segPoint = new Point(startPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, startPoint.Y);
            lowerFigure.StartPoint = startPoint;
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            lowerFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X, segPoint.Y + thickness);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            lowerFigure.Segments.Add(new LineSegment(segPoint, true));

            // The bottom edge extends by Length from the base x, so its end can lie anywhere
            // relative to the start point.
            segPoint = new Point(segPoint.X + Length, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            lowerFigure.Segments.Add(new LineSegment(segPoint, true));
            // The figure stays open, so each part is drawn as a top edge, a left edge and a bottom
            // edge, with no right edge.
            lowerFigure.IsClosed = false;

            //Upper part
            startPoint = new Point(upperBase.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, upperBase.Y - thickness / 2);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(startPoint);
            segPoint = new Point(startPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, startPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            upperFigure.StartPoint = startPoint;
            upperFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X, segPoint.Y + thickness);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            upperFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X + Length, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            upperFigure.Segments.Add(new LineSegment(segPoint, true));
            upperFigure.IsClosed = false;

            //Axis
            var point1 = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            // Indices 1 and 0 are the first two points ever added to the list. Only if the list
            // was empty on entry are they the lower part's first corner and start point. The axis
            // runs between those x values, shifted down by half of
            // ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP.
            var dashStart = new Point(point1.X, point1.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
            var point0 = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            var dashEnd = new Point(point0.X, point0.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(dashStart, dashEnd);
        }

        /// <summary>
        /// Draws the side view of the profile.
        /// </summary>
        /// <param name="outlineFigure">PathFigure used for representing the outline.</param>
        /// <param name="edgeFigure">PathFigure used for representing the inner edge.</param>
        /// <param name="center">Center point.</param>
        private void DrawSideView(PathFigure outlineFigure, PathFigure edgeFigure, Point center)
        {
            // The method returns without drawing when this call with 2424 yields true.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2424))
            {
                return;
            }

            //Outline
            var startPoint = new Point(center.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, center.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            // The outline starts IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN right of center on the top
            // edge, half of IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF above center, then runs left,
            // down by the full value, and right by Length.
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(startPoint);
            var segPoint = new Point(startPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, startPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            outlineFigure.StartPoint = startPoint;
            outlineFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X, segPoint.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            outlineFigure.Segments.Add(new LineSegment(segPoint, true));

            segPoint = new Point(segPoint.X + Length, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            outlineFigure.Segments.Add(new LineSegment(segPoint, true));
            // Left open like the split view, so the outline has no right-hand edge.
            outlineFigure.IsClosed = false;

            //Inner edge
            segPoint = new Point(startPoint.X, startPoint.Y + GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            // The inner edge starts below the outline's start point by
            // GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG and runs left by the same width as the
            // outline's top edge, parallel to it.
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            edgeFigure.StartPoint = segPoint;

            segPoint = new Point(segPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, segPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(segPoint);
            edgeFigure.Segments.Add(new LineSegment(segPoint, true));
            edgeFigure.IsClosed = false;

            //Axis
            var point1 = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            // This axis is built like the one in DrawSplitSideView, but it is shifted down by a
            // third of IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF. It depends on the list's first two
            // entries in the same way.
            var dashStart = new Point(point1.X, point1.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 3);
            var point0 = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            var dashEnd = new Point(point0.X, point0.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 3);
            // Assigning a new DashedLine replaces any axis an earlier call stored in this field.
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(dashStart, dashEnd);
        }
        #endregion // Methods
    }
}
